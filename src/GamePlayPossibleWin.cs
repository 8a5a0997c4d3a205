/*
 * Shows the player's bets while a race runs, and slides a background panel left and right. Start
 * fills up to twenty text rows from the bet list for the current game level mode, hides the left
 * arrow and records each arrow's offset from the background. LateUpdate then moves the background
 * toward the x target picked by the last arrow click and puts both arrows back at their recorded
 * offsets. When the entry animation ends, a coroutine waits four seconds and then sets
 * HorsePositionHandler's counting flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class GamePlayPossibleWin : GUIItemsManager
{
	/// <summary>
	/// Page offset into the bet list. UpdateText sets it to _ValueAccordingBetsCount / 10 when that
	/// value exceeds 20; otherwise it keeps whatever it already holds, such as an Inspector value.
	/// </summary>
	public int multiplier;
	/// <summary>
	/// Text rows that receive one bet each. The hiding loops run up to index 19, so this array is
	/// expected to hold at least twenty rows.
	/// </summary>
	public GUIText[] _BetsDetails;

	public static TotalBetScreenManager instance = null;
	public float _ChangeMul = 0.055f;
	public float _MinSliderValue = 0.0001f;

	/// <summary>
	/// When this is above 20, UpdateText takes the paged branch and derives multiplier from it. At
	/// 20 or below, it shows the list from its start.
	/// </summary>
	public int _ValueAccordingBetsCount;
	public int _BetCount;

	[SerializeField]
	private GameObject mg_RightButton;

	[SerializeField]
	private GameObject mg_LeftButton;

	[SerializeField]
	private GameObject mg_MainBG;

	[SerializeField]
	private Vector3 mv_BgLeftPosition;

	[SerializeField]
	private Vector3 mv_BgRightPosition;

	/// <summary>
	/// Scratch vector reused every frame to build the background's new position. Only its x differs
	/// from the current position.
	/// </summary>
	private Vector3 mv_Position;

	public enum GUIPosition
	{
		Left,
		Right
	}

	/// <summary>
	/// The current slide direction. Left moves the background toward mv_BgRightPosition.x and Right
	/// moves it toward mv_BgLeftPosition.x; the arrow clicks in OnSelectedEvent set it.
	/// </summary>
	public GUIPosition _eGUIPosition;

	/// <summary>
	/// Offset of mg_RightButton from the background, captured in Start and added back in
	/// LateUpdate.
	/// </summary>
	private Vector3 mv_LButtonPositionFromBG;
	/// <summary>
	/// Offset of mg_LeftButton from the background, captured in Start and added back in LateUpdate.
	/// </summary>
	private Vector3 mv_RButtonPositionFromBG;
	private Vector3 mv_GuiBgPosition;

	//------------BUILT IN----------//

	void Start()
	{
		Init();
		Debug.Log("OnlineGameHandler._GameLevelMode " + OnlineGameHandler._GameLevelMode);
		// Runs once here, so the rows show the bets as they stand when the screen starts. Later
		// bet changes are not reflected.
		UpdateText();
		// Only the right arrow is visible at first. After that, each arrow click swaps which arrow
		// is shown.
		mg_LeftButton.SetActive(false);
		// Offsets are taken once, before any movement, so the arrows must already sit where they
		// belong relative to the background when Start runs. LateUpdate relies on these values to
		// carry the arrows along with it.
		mv_LButtonPositionFromBG = mg_RightButton.transform.position - mg_MainBG.transform.position;
		mv_RButtonPositionFromBG = mg_LeftButton.transform.position - mg_MainBG.transform.position;
	}

	public override void OnEntryAnimationCompleted()
	{
		// Counting does not start at once. It starts four seconds after the entry animation
		// finishes.
		StartCoroutine(UpdateValue());
	}

	public override void OnExitAnimationCompleted()
	{
	}

	//------------OVERRIDE FUNCTION---------/

	public override void OnBackButton()
	{
		// The back button does the same as selecting the Pause item.
		_screenManager.LoadScreen("PauseScreen");
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		// The click sound plays for every selected item, including names that match no branch
		// below.
		SoundHandler.instance.ButtonClick();
		if (item.name == "Pause")
		{
			_screenManager.LoadScreen("PauseScreen");
		}
		else if (item.name == "Arrow Left")
		{
			// Arrow Left shows the right arrow and hides itself, and sets Right so the background
			// heads toward mv_BgLeftPosition.x.
			mg_RightButton.SetActive(true);
			mg_LeftButton.SetActive(false);
			_eGUIPosition = GUIPosition.Right;
		}
		else if (item.name == "Arrow Right")
		{
			// Arrow Right does the reverse: it shows the left arrow and sets Left, so the
			// background heads toward mv_BgRightPosition.x.
			mg_RightButton.SetActive(false);
			mg_LeftButton.SetActive(true);
			_eGUIPosition = GUIPosition.Left;
		}
	}

	void LateUpdate()
	{
		// The background moves 0.5 units per second along x. MoveTowards never passes the target,
		// so the panel stops there. For example, at x = 2 with target 0 and deltaTime 0.02, x
		// becomes 1.99; y and z are kept.
		switch (_eGUIPosition)
		{
			case GUIPosition.Left:
				mv_Position.Set (Mathf.MoveTowards (mg_MainBG.transform.position.x, mv_BgRightPosition.x, 0.5f * Time.deltaTime), mg_MainBG.transform.position.y, mg_MainBG.transform.position.z);
				mg_MainBG.transform.position = mv_Position;

				break;

			case GUIPosition.Right:
				mv_Position.Set (Mathf.MoveTowards (mg_MainBG.transform.position.x, mv_BgLeftPosition.x, 0.5f * Time.deltaTime), mg_MainBG.transform.position.y, mg_MainBG.transform.position.z);
				mg_MainBG.transform.position = mv_Position;
				break;
		}
		// Runs every frame after the background moves, in either state, so the arrows follow the
		// panel without their own motion.
		mg_RightButton.transform.position = mg_MainBG.transform.position + mv_LButtonPositionFromBG;
		mg_LeftButton.transform.position = mg_MainBG.transform.position + mv_RButtonPositionFromBG;
	}

	IEnumerator UpdateValue()
	{

		// WaitForSeconds uses scaled time, so a time scale of zero holds the flag back.
		yield return new WaitForSeconds(4f);

		HorsePositionHandler.m_Instance._CountingStart = true;

	}

	/// <summary>
	/// Reports achievement checks, then writes one row per bet from _PlayerBets1 to _PlayerBets4 as
	/// chosen by the mode. Rows without a bet are hidden.
	/// </summary>
	private void UpdateText()
	{
		// Compared against _BoxEnable below, so the "Box" branch runs exactly when _BoxEnable is
		// true.
		var p = true;

		// These calls happen on every UpdateText call, before any row text is built. The
		// leaderboard call receives DataHandler's total spent value.
		AchievementHandler.mi_Instance.AllMoneyBets();
		AchievementHandler.mi_Instance.BetMoreThan10000Coins();
		AchievementHandler.mi_Instance.Leaderboard(DataHandler.instance.miTotalSpentValue);

		// Scans _PlayerBets, not the per-mode lists used below. BetOnSuperfacta is called once for
		// each bet whose type equals "SUPERFECTA", so two such bets call it twice.
		for (int k = 0; k < BetManager.instance._PlayerBets.Count; k++)
		{
			if (BetManager.instance._PlayerBets[k]._BetType == "SUPERFECTA")
			{
				AchievementHandler.mi_Instance.BetOnSuperfacta();
			}
		}

		// Modes 1 to 4 read _PlayerBets1 to _PlayerBets4. Any other mode leaves every row as it
		// was.
		switch (OnlineGameHandler._GameLevelMode)
		{
			case 1:
				string _BetValue = null;
				// Paged branch. For example, _ValueAccordingBetsCount = 35 gives multiplier 3 and
				// a divisor of 30, so a list of 65 bets gives MultipleMode = 5.
				if (_ValueAccordingBetsCount > 20)
				{
					multiplier = _ValueAccordingBetsCount / 10;

					var Multiple = BetManager.instance._PlayerBets1.Count / (10 * multiplier);

					var MultipleMode = BetManager.instance._PlayerBets1.Count % (10 * multiplier);

					// A zero remainder fills every row, starting from bet 10 * multiplier.
					// Otherwise only the first MultipleMode rows are filled, starting from bet 20
					// * multiplier; with multiplier 3, row 0 reads bet 30 in the first case and
					// bet 60 in the second.
					if (MultipleMode == 0)
					{
						for (int i = 0; i < _BetsDetails.Length; i++)
						{
							// Reset for each row. A C# concatenation with a null string treats it
							// as empty, so the first horse number becomes the whole text.
							_BetValue = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets1[i + 10 * multiplier]._HorseNo.Count; j++)
							{
								// The first horse number gets no separator. Later ones are joined
								// with " and " in this branch, and with " , " in the other
								// branches.
								if (j == 0)
								{
									_BetValue = _BetValue + BetManager.instance._PlayerBets1[i + 10 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue = _BetValue + " and " + BetManager.instance._PlayerBets1[i + 10 * multiplier]._HorseNo[j];
								}
							}

							// Row text: coin text, amount, " to ", bet type, " on ", then the
							// joined horse numbers.
							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + 10 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + 10 * multiplier]._BetType + " on " + _BetValue + "";
						}
					}
					else
					{
						for (int i = 0; i < MultipleMode; i++)
						{
							_BetValue = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue = _BetValue + BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue = _BetValue + " , " + BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetType + " on " + _BetValue + "";
						}

						// Hides rows from MultipleMode through 19, so rows left from a longer
						// earlier list do not stay visible.
						for (int i = MultipleMode; i < 20; i++)
						{
							_BetsDetails[i].gameObject.SetActive(false);

						}
					}

				}
				else
				{
					// Non-paged branch. It shows the smaller of the list count and 20; for
					// example, 7 bets fill rows 0 to 6.
					int mv_Number = 0;
					if (BetManager.instance._PlayerBets1.Count > 20)
					{
						mv_Number = 20;
					}
					else
					{
						mv_Number = BetManager.instance._PlayerBets1.Count;
					}

					for (int i = 0; i < mv_Number; i++)
					{
						_BetValue = null;
						_BetsDetails[i].gameObject.SetActive(true);
						// With multiplier at 0 this reads bets from index 0. A value left by an
						// earlier paged call or the Inspector moves the start by 20 per unit.
						for (int j = 0; j < BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo.Count; j++)
						{
							if (j == 0)
							{
								_BetValue = _BetValue + BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo[j];
							}
							else
							{
								_BetValue = _BetValue + " , " + BetManager.instance._PlayerBets1[i + 20 * multiplier]._HorseNo[j];
							}
						}

						// Bets whose type equals the names at _TotalBetsType indices 4, 5 or 6 get
						// a "Box" or "UnBox" label, depending on _BoxEnable. Every other type uses
						// the plain format.
						if (BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[4]._BetName || BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[5]._BetName || BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
						{
							var mv_Check = BetManager.instance._PlayerBets1[i + 20 * multiplier]._BoxEnable;
							if (mv_Check == false)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetAmount + " to UnBox " + BetManager.instance._PlayerBets1[i + 10 * multiplier]._BetType + " on " + _BetValue + "";
							}
							else if (mv_Check == p)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetAmount + " to Box " + BetManager.instance._PlayerBets1[i + 10 * multiplier]._BetType + " on " + _BetValue + "";
							}
						}
						else
						{
							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets1[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets1[i + 10 * multiplier]._BetType + " on " + _BetValue + "";
						}
					}

					// Starts at the list count, so with 20 or more bets nothing is hidden. With 7
					// bets, rows 7 to 19 are hidden.
					for (int i = BetManager.instance._PlayerBets1.Count; i < 20; i++)
					{
						_BetsDetails[i].gameObject.SetActive(false);

					}
				}
				break;
			// Same steps as mode 1, applied to _PlayerBets2 with its own string buffer.
			case 2:
				string _BetValue2 = null;
				if (_ValueAccordingBetsCount > 20)
				{
					// For example, _ValueAccordingBetsCount = 40 gives multiplier 4, and a list of
					// 85 bets then leaves a remainder of 5.
					multiplier = _ValueAccordingBetsCount / 10;
					var Multiple = BetManager.instance._PlayerBets2.Count / (10 * multiplier);

					var MultipleMode = BetManager.instance._PlayerBets2.Count % (10 * multiplier);

					if (MultipleMode == 0)
					{
						for (int i = 0; i < _BetsDetails.Length; i++)
						{
							_BetValue2 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets2[i + 10 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue2 = _BetValue2 + BetManager.instance._PlayerBets2[i + 10 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue2 = _BetValue2 + " and " + BetManager.instance._PlayerBets2[i + 10 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + 10 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + 10 * multiplier]._BetType + " on " + _BetValue2 + "";
						}
					}
					else
					{
						for (int i = 0; i < MultipleMode; i++)
						{
							_BetValue2 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue2 = _BetValue2 + BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue2 = _BetValue2 + " , " + BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetType + " on " + _BetValue2 + "";
						}

						for (int i = MultipleMode; i < 20; i++)
						{
							_BetsDetails[i].gameObject.SetActive(false);

						}
					}

				}
				else
				{
					// The shown row count is capped at 20, the number of rows the hiding loops
					// cover.
					int mv_Number = 0;
					if (BetManager.instance._PlayerBets2.Count > 20)
					{
						mv_Number = 20;
					}
					else
					{
						mv_Number = BetManager.instance._PlayerBets2.Count;
					}
					for (int i = 0; i < mv_Number; i++)
					{
						_BetValue2 = null;
						_BetsDetails[i].gameObject.SetActive(true);
						for (int j = 0; j < BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo.Count; j++)
						{
							if (j == 0)
							{
								_BetValue2 = _BetValue2 + BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo[j];
							}
							else
							{
								_BetValue2 = _BetValue2 + " , " + BetManager.instance._PlayerBets2[i + 20 * multiplier]._HorseNo[j];
							}
						}

						// The same Box/UnBox labelling as mode 1, with the type names checked
						// against _TotalBetsType entries 4 to 6.
						if (BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[4]._BetName || BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[5]._BetName || BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
						{
							var mv_Check = BetManager.instance._PlayerBets2[i + 20 * multiplier]._BoxEnable;
							if (mv_Check == false)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetAmount + " to UnBox " + BetManager.instance._PlayerBets2[i + 10 * multiplier]._BetType + " on " + _BetValue2 + "";
							}
							else if (mv_Check == p)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetAmount + " to Box " + BetManager.instance._PlayerBets2[i + 10 * multiplier]._BetType + " on " + _BetValue2 + "";
							}
						}
						else
						{
							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets2[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets2[i + 10 * multiplier]._BetType + " on " + _BetValue2 + "";
						}
					}

					// Hides the rows past the last bet in _PlayerBets2, up to row 19.
					for (int i = BetManager.instance._PlayerBets2.Count; i < 20; i++)
					{
						_BetsDetails[i].gameObject.SetActive(false);

					}
				}
				break;
			// Same steps as mode 1, applied to _PlayerBets3.
			case 3:
				string _BetValue3 = null;
				if (_ValueAccordingBetsCount > 20)
				{
					multiplier = _ValueAccordingBetsCount / 10;
					var Multiple = BetManager.instance._PlayerBets3.Count / (10 * multiplier);

					var MultipleMode = BetManager.instance._PlayerBets3.Count % (10 * multiplier);

					if (MultipleMode == 0)
					{
						for (int i = 0; i < _BetsDetails.Length; i++)
						{
							_BetValue3 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets3[i + 10 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue3 = _BetValue3 + BetManager.instance._PlayerBets3[i + 10 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue3 = _BetValue3 + " and " + BetManager.instance._PlayerBets3[i + 10 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + 10 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + 10 * multiplier]._BetType + " on " + _BetValue3 + "";
						}
					}
					else
					{
						for (int i = 0; i < MultipleMode; i++)
						{
							_BetValue3 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue3 = _BetValue3 + BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue3 = _BetValue3 + " , " + BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetType + " on " + _BetValue3 + "";
						}

						// Clears rows past the remainder, so only this page's bets stay visible.
						for (int i = MultipleMode; i < 20; i++)
						{
							_BetsDetails[i].gameObject.SetActive(false);

						}
					}

				}
				else
				{
					int mv_Number = 0;
					if (BetManager.instance._PlayerBets3.Count > 20)
					{
						mv_Number = 20;
					}
					else
					{
						mv_Number = BetManager.instance._PlayerBets3.Count;
					}
					for (int i = 0; i < mv_Number; i++)
					{
						_BetValue3 = null;
						_BetsDetails[i].gameObject.SetActive(true);
						for (int j = 0; j < BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo.Count; j++)
						{
							if (j == 0)
							{
								_BetValue3 = _BetValue3 + BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo[j];
							}
							else
							{
								_BetValue3 = _BetValue3 + " , " + BetManager.instance._PlayerBets3[i + 20 * multiplier]._HorseNo[j];
							}
						}

						// Box-type bets in _PlayerBets3 are labelled from their _BoxEnable flag.
						if (BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[4]._BetName || BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[5]._BetName || BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
						{
							var mv_Check = BetManager.instance._PlayerBets3[i + 20 * multiplier]._BoxEnable;
							if (mv_Check == false)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetAmount + " to UnBox " + BetManager.instance._PlayerBets3[i + 10 * multiplier]._BetType + " on " + _BetValue3 + "";
							}
							else if (mv_Check == p)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetAmount + " to Box " + BetManager.instance._PlayerBets3[i + 10 * multiplier]._BetType + " on " + _BetValue3 + "";
							}
						}
						else
						{
							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets3[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets3[i + 10 * multiplier]._BetType + " on " + _BetValue3 + "";
						}
					}

					for (int i = BetManager.instance._PlayerBets3.Count; i < 20; i++)
					{
						_BetsDetails[i].gameObject.SetActive(false);

					}
				}
				break;
			// Same steps as mode 1, applied to _PlayerBets4. It is the last mode handled.
			case 4:
				string _BetValue4 = null;
				if (_ValueAccordingBetsCount > 20)
				{
					multiplier = _ValueAccordingBetsCount / 10;
					var Multiple = BetManager.instance._PlayerBets4.Count / (10 * multiplier);

					var MultipleMode = BetManager.instance._PlayerBets4.Count % (10 * multiplier);

					if (MultipleMode == 0)
					{
						for (int i = 0; i < _BetsDetails.Length; i++)
						{
							_BetValue4 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets4[i + 10 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue4 = _BetValue4 + BetManager.instance._PlayerBets4[i + 10 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue4 = _BetValue4 + " and " + BetManager.instance._PlayerBets4[i + 10 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + 10 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + 10 * multiplier]._BetType + " on " + _BetValue4 + "";
						}
					}
					else
					{
						for (int i = 0; i < MultipleMode; i++)
						{
							_BetValue4 = null;
							_BetsDetails[i].gameObject.SetActive(true);
							for (int j = 0; j < BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo.Count; j++)
							{
								if (j == 0)
								{
									_BetValue4 = _BetValue4 + BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo[j];
								}
								else
								{
									_BetValue4 = _BetValue4 + " , " + BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo[j];
								}
							}

							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetType + " on " + _BetValue4 + "";
						}

						for (int i = MultipleMode; i < 20; i++)
						{
							_BetsDetails[i].gameObject.SetActive(false);

						}
					}

				}
				else
				{
					int mv_Number = 0;
					if (BetManager.instance._PlayerBets4.Count > 20)
					{
						mv_Number = 20;
					}
					else
					{
						mv_Number = BetManager.instance._PlayerBets4.Count;
					}
					for (int i = 0; i < mv_Number; i++)
					{
						_BetValue4 = null;
						_BetsDetails[i].gameObject.SetActive(true);
						for (int j = 0; j < BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo.Count; j++)
						{
							if (j == 0)
							{
								_BetValue4 = _BetValue4 + BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo[j];
							}
							else
							{
								_BetValue4 = _BetValue4 + " , " + BetManager.instance._PlayerBets4[i + 20 * multiplier]._HorseNo[j];
							}
						}
						// Box-type bets in _PlayerBets4 are labelled from their _BoxEnable flag,
						// the same way as the other modes.
						if (BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[4]._BetName || BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[5]._BetName || BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetType == BetManager.instance._TotalBetsType[6]._BetName)
						{
							var mv_Check = BetManager.instance._PlayerBets4[i + 20 * multiplier]._BoxEnable;
							if (mv_Check == false)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetAmount + " to UnBox " + BetManager.instance._PlayerBets4[i + 10 * multiplier]._BetType + " on " + _BetValue4 + "";
							}
							else if (mv_Check == p)
							{
								_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetAmount + " to Box " + BetManager.instance._PlayerBets4[i + 10 * multiplier]._BetType + " on " + _BetValue4 + "";
							}
						}
						else
						{
							_BetsDetails[i].text = DataHandler.instance._CointText + BetManager.instance._PlayerBets4[i + 20 * multiplier]._BetAmount + " to " + BetManager.instance._PlayerBets4[i + 10 * multiplier]._BetType + " on " + _BetValue4 + "";
						}
					}

					// Hides the rows past the last bet in _PlayerBets4. Nothing is hidden when the
					// list has 20 or more bets.
					for (int i = BetManager.instance._PlayerBets4.Count; i < 20; i++)
					{
						_BetsDetails[i].gameObject.SetActive(false);

					}
				}
				break;
		}
	}
}
