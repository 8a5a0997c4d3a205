/*
 * Randomises the loading screen's look on each RandomizeLoadingScene call. It shows one
 * indeterminate progress object, shows either the percentage text or tPreBeam, and restyles the
 * three stacked bar images. Start must run first, because it builds the sprite table that the
 * second styling branch reads. The two fate fields keep the previous picks so that the next call
 * can avoid repeating them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChangeProgressStaff : MonoBehaviour
{
    public List<GameObject> listOfInfinityProgresses;

    //tablica tekstur dla infinify progres
    public List<Sprite> listOfTiles;

    //tablica tekstur dla infinify progres
    public List<Sprite> listOfWhiteProgressBeams;
    /// <summary>
    /// Each row is a matched set of rear, progress and front sprites taken from
    /// listOfWhiteProgressBeams, so that list needs at least 16 entries.
    /// </summary>
    Sprite[,] tabOfBeams;//tablica double

    //przypisanie do poszczegónych poziomów progres
    public Image rearBeam;
    public Image progressBeam;
    public Image frontBeam;
    public List<Sprite> listOfProgressBeams;


    //sygnalne kolory na paskach pogressu
    public Sprite spriteColorRear;
    public Sprite spriteColorFront;


    //wskaźnik procentowy progres
    public Text percentageProgress;

    public Transform tPreBeam;

    /// <summary>
    /// Last chosen index into listOfProgressBeams, passed to WithoutRepetition so consecutive picks
    /// differ.
    /// </summary>
    int fateOfProgressBream;
    /// <summary>
    /// Last chosen index into listOfInfinityProgresses, used the same way.
    /// </summary>
    int fateOfInfinityProgress;

    private void Start()
    {
        tabOfBeams = new Sprite[5, 3]{

        {listOfWhiteProgressBeams[1],listOfWhiteProgressBeams[3],listOfWhiteProgressBeams[4]},
        {listOfWhiteProgressBeams[1],listOfWhiteProgressBeams[15],listOfWhiteProgressBeams[4]},
        {listOfWhiteProgressBeams[7],listOfWhiteProgressBeams[10],listOfWhiteProgressBeams[13]},
        {listOfWhiteProgressBeams[11],listOfWhiteProgressBeams[14],listOfWhiteProgressBeams[9]},
        {listOfWhiteProgressBeams[5],listOfWhiteProgressBeams[8],listOfWhiteProgressBeams[6]},

         };
    }


    public void RandomizeLoadingScene()
    {


        fateOfInfinityProgress = WithoutRepetition(fateOfInfinityProgress, 0, listOfInfinityProgresses.Count);
        // Every object except the one named "Panel infinify" is hidden first, so only that panel
        // and the newly picked one stay active.
        foreach (GameObject g in listOfInfinityProgresses)
        {
           
            if (g.name == "Panel infinify")
            {
                g.SetActive(true);
            } else {
                g.SetActive(false);
            }
        }
        listOfInfinityProgresses[fateOfInfinityProgress].SetActive(true);


        // Integer Random.Range excludes its upper bound, so this is a coin flip between 0 and 1.
        int fatePercentage = UnityEngine.Random.Range(0, 2);
        if (fatePercentage == 0)
        {
            percentageProgress.gameObject.SetActive(false);
            tPreBeam.gameObject.SetActive(true);
        } else {
            percentageProgress.gameObject.SetActive(true);
            tPreBeam.gameObject.SetActive(false);
        }



        



        // 0 styles the bar from listOfProgressBeams with the signal sprites; 1 takes a whole row
        // of tabOfBeams and uses fixed signal colours.
        int fateProgressOrTreeColor = UnityEngine.Random.Range(0, 2);
        if (fateProgressOrTreeColor == 0)
        {
            fateOfProgressBream = WithoutRepetition(fateOfProgressBream, 0, listOfProgressBeams.Count);
            progressBeam.sprite = listOfProgressBeams[fateOfProgressBream];

            if (fateOfProgressBream == 4)
            {
                // Sprite index 4 alone gets a random opaque tint with every channel below 0.9; all
                // other sprites are drawn untinted.
                progressBeam.color =  new Color(UnityEngine.Random.Range(0f, 0.9f), UnityEngine.Random.Range(0f, 0.9f), UnityEngine.Random.Range(0f, 0.9f), 1f);;

            } else {
                progressBeam.color = Color.white;
            }

            //tło
            rearBeam.color = Color.white;
            rearBeam.sprite = spriteColorRear;



            //przód
            frontBeam.color = new Color(0.9f, 0.9f, 0.9f, 1f);
            frontBeam.sprite = spriteColorFront;

        }else{
            //losowanie  
            int fate = Mathf.RoundToInt(UnityEngine.Random.Range(0, 5));
            //obrazy
            rearBeam.sprite = tabOfBeams[fate, 0];
            progressBeam.sprite = tabOfBeams[fate, 1];
            frontBeam.sprite = tabOfBeams[fate, 2];
            //sygnalne kolory
            rearBeam.color = new Color(0, 0.8f, 1f, 1f);
            progressBeam.color = new Color(0.87f, 0.33f, 0.23f, 1f);
            frontBeam.color = new Color(0.95f, 0.95f, 0.95f, 1f);



            // This overrides the earlier text-or-tPreBeam flip: row 3 shows tPreBeam, and every
            // other row shows the percentage text.
            if (fate == 3)
            {
                percentageProgress.gameObject.SetActive(false);
                tPreBeam.gameObject.SetActive(true);
            } else {
                percentageProgress.gameObject.SetActive(true);
                tPreBeam.gameObject.SetActive(false);
            }

        }
    }



    /// <summary>
    /// Keeps drawing from Random.Range(min, max) until the result differs from old, so the range
    /// must hold some value other than old or the loop never ends.
    /// </summary>
    int WithoutRepetition(int old, int min, int max)
    {
        int fate = Mathf.RoundToInt(UnityEngine.Random.Range(min, max));
        while (old == fate)
        {
            fate = Mathf.RoundToInt(UnityEngine.Random.Range(min, max));
        }
        return fate;
    }


}
