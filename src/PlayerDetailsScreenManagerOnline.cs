/*
 * Scrollable panel of player statistics. The values are filled when the entry animation completes,
 * not at Start, so they are read again each time the panel animates in. The bank balance comes
 * from PlayerDataHandler and the rest from PlayerPrefs integers.
 */
using UnityEngine;

public class PlayerDetailsScreenManagerOnline : ScrollAndPaging 
{

	[SerializeField] GUIText _TotalBankBalance, _MaximumBets, _MaximumWins, _MaximumLoss, _AmountWon, _AmountLoss, _TotalRaceCount;

	// Use this for initialization
	void Start () {
		InitScroll();
	}

    public override void OnBackButton() { }
    public override void OnEntryAnimationCompleted()
    {
        _TotalBankBalance.text = PlayerDataHandler.instance._TotalBankBalance.ToString();
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a new player sees zeros.
        _MaximumBets.text = PlayerPrefs.GetInt("LargestBets").ToString();
        _MaximumWins.text = PlayerPrefs.GetInt("LargestWins").ToString();
        _MaximumLoss.text = PlayerPrefs.GetInt("LargestLoss").ToString();
        _AmountWon.text = PlayerPrefs.GetInt("TotalWon").ToString();
        _AmountLoss.text = PlayerPrefs.GetInt("TotalAmountLoss").ToString();
        _TotalRaceCount.text = PlayerPrefs.GetInt("TotalRace").ToString();
    }
    public override void OnExitAnimationCompleted() { }
    public override void OnSelectedEvent(GUIItem item) { }
}
