/*
 * Fills the rows of a scrollable list of the player's bets on the game-over screen, and sets the
 * scroll page size from how many bets exceed six. Each bet in BetManager._PlayerBets fills one row
 * across the GUIText arrays, so every array needs at least as many entries as there are bets.
 */
using TorlaDex.Extension;
using UnityEngine;

public class GameOverScrollManager : ScrollAndPaging
{
    //Scrollview sample text
    public GUIText[] _TotalBets;
    private string mSpace1;
    private string mSpace2;
    public GUIText[] _BetAmount;
    public GUIText[] _BetType;
    public GUIText[] _HorseName;
    public GUIText[] _Won;
    public GUIText[] _Lost;
    public int _BetCount;

    public float _ChangeMul = 0.055f;
    public float _MinSliderValue = 0.0001f;

    void Start()
    {
        InitScroll();

        //Set text according to placed bets
        for (int i = 0; i < BetManager.instance._PlayerBets.Count; ++i)
        {
            _BetAmount[i].text = BetManager.instance._PlayerBets[i]._BetAmount.ToString();
            _BetType[i].text = BetManager.instance._PlayerBets[i]._BetType;

            // The horse numbers are joined with " , ". For example, horses 2, 5, 7 give "2 , 5 ,
            // 7". If a bet has no horses, the text is set to null.
            string data = null;
            for (int x = 0; x < BetManager.instance._PlayerBets[i]._HorseNo.Count; ++x)
            {
                if (x == 0)
                {
                    data += BetManager.instance._PlayerBets[i]._HorseNo[x];
                }
                else
                {
                    data = data + " , " + BetManager.instance._PlayerBets[i]._HorseNo[x];
                }
            }
            _HorseName[i].text = data;
            //Bet result
            _Won[i].text = BetManager.instance._PlayerBets[i]._Won.ToString();
            _Lost[i].text = BetManager.instance._PlayerBets[i]._Loss.ToString();

            _BetCount = BetManager.instance._PlayerBets.Count;
            //No need for scrollbar if 6 bets
            if (_BetCount <= 6)
            {
                _BetCount = 0;
            }
            else
            {
                _BetCount -= 6;
            }
            _Pages = (_BetCount * _ChangeMul) + _MinSliderValue;
            SetPageSize(_Pages);
        }
    }
}
