/*
 * Fills a ten-row betting history table when the screen starts, using the first ten player history
 * entries. A row whose bet amount is 0 counts as empty and shows "-" in every column. Otherwise
 * the row shows the entry's bet, win, loss and remaining balance.
 */
using UnityEngine;

public class HistoryDetailsManagerOnline : ScrollAndPaging {

	[SerializeField] GUIText[] _TrackNo, _AmountBet, _Win, _Loss, _RemainingBalance;


	void Start () {
		InitScroll();
		for(int i = 0; i < 10; i++)
		{
			if(PlayerDataHandler.instance._PlayerDataHandlerDetails[i]._AmountBet == 0)
			{
				_TrackNo[i].text = "-";
				_AmountBet[i].text = "-";
				_Win[i].text = "-";
				_Loss[i].text = "-";
				_RemainingBalance[i].text = "-";
			}
			else
			{
				// Every filled row shows "1" as its track number, whatever entry it came from.
				_TrackNo[i].text = "1";
				_AmountBet[i].text = PlayerDataHandler.instance._PlayerDataHandlerDetails[i]._AmountBet.ToString();
				_Win[i].text = PlayerDataHandler.instance._PlayerDataHandlerDetails[i]._Win.ToString();
				_Loss[i].text = PlayerDataHandler.instance._PlayerDataHandlerDetails[i]._Loss.ToString();
				_RemainingBalance[i].text = PlayerDataHandler.instance._PlayerDataHandlerDetails[i]._RemainingBalance.ToString();
			}
		}
	}

   public override void OnBackButton() { }
   public override void OnEntryAnimationCompleted () {}
   public override void OnExitAnimationCompleted () {}
   public override void OnSelectedEvent (GUIItem item){}
}
