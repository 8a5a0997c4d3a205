/*
 * Plain data holders for one horse's online profile, form, stats and speed values, with
 * RootObjectOnline wrapping a list of them under the HorseOnlineInformation name.
 */
using UnityEngine;
using TorlaDex.Extension;
using System.Collections.Generic;

public class HorseOnlineInformation
{
	public int Horseid { get; set; }
	public string Name { get; set; }
	public int Age { get; set; }
	public int Weight { get; set; }
	public string Sex { get; set; }
	public double Odds { get; set; }
	public List<int> LastFiveResult { get; set; }
	public string JockeyName { get; set; }
	public string Trainer { get; set; }
	public string Owner { get; set; }
	public int topspeed { get; set; }
	public int Stamina { get; set; }
	public int First { get; set; }
	public List<double> HorseSpeed { get; set; }
}
public class RootObjectOnline
{
	public List<HorseOnlineInformation> HorseOnlineInformation { get; set; }
}
