/*
 * Shows a spinning win or loss label for a set time after the race and adds the result to the
 * player's records. Start builds the text and places the label in front of the active main camera;
 * Update rotates the label and destroys it once the interval runs out.
 */
using UnityEngine;
public class ExampleClass : MonoBehaviour {


    public GUIStyle _GUIStyle;

    float rotAngle;
    Vector2 pivotPoint;
    float mfTime;

    string msWinOrLossText;

    public      TextMesh                _WonLossText;
    public      Camera[]                _ActiveCamera;

    [SerializeField]
    GameObject                          _ActiveCameraObject;
    public  float                       _TotalTimeInterval  =   2f;

    
    
	void Start () 
    {
        mfTime  = Time.time;


        // Any nonzero spent value counts as a loss; for example, 50 gives "Loss 50" and saves 50
        // under the key "Loss0". Otherwise BetManager's total is shown and saved as a win.
        if (DataHandler.instance.miTotalSpentValue != 0)
        {
            msWinOrLossText = "Loss " + DataHandler.instance.miTotalSpentValue;

            PlayerDataHandler.instance.LargestLoss();
            PlayerDataHandler.instance.TotalAmountLoss(DataHandler.instance.miTotalSpentValue);
            PlayerPrefs.SetInt("Loss" + 0, DataHandler.instance.miTotalSpentValue);
        }
        else
        {
            msWinOrLossText = "Won " + BetManager.instance._TotalWon;
            PlayerDataHandler.instance.TotalAmountWon(BetManager.instance._TotalWon);
            PlayerPrefs.SetInt("Win" + 0, BetManager.instance._TotalWon);
            
        }

        


        foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
        {
            print(go.name);
            // Only enabled cameras move the label, which goes 50 units along the camera's forward
            // direction; if several are enabled, the last one found decides its place.
            if (go.GetComponent<Camera>().enabled == true)
            {
                transform.position = go.transform.position + (go.transform.forward * 50) ;
                transform.eulerAngles = go.transform.eulerAngles;
            }
        }

        

        
	}
	
	void Update ()
    {
        // Destroy takes effect at the end of the frame, so the text and rotation below still run
        // on that last frame.
        if (Time.time - mfTime > _TotalTimeInterval)
        {
            Destroy(gameObject);
        }

        _WonLossText.text = msWinOrLossText.ToString();
        transform.Rotate(0, 0, (-200) * Time.deltaTime);
	}


}
