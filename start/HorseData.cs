// The horses that only the inspector held: 60 made-up horses with names, odds and past results.
using System.Collections.Generic;

namespace GameStart
{
    public static class HorseData
    {
        private static readonly string[] First = { "Silver", "Midnight", "Golden", "Thunder", "Lucky", "Desert", "Royal", "Wild", "Copper", "Morning" };
        private static readonly string[] Second = { "Arrow", "Storm", "Dancer", "Echo", "Comet", "Spirit" };
        private static readonly string[] Jockeys = { "A. Reyes", "B. Clarke", "C. Moreau", "D. Okafor", "E. Lindqvist" };

        public static List<HorseAtrributes> Horses()
        {
            List<HorseAtrributes> lHorses = new List<HorseAtrributes>();
            for (int i = 0; i < 60; i++)
            {
                lHorses.Add(new HorseAtrributes
                {
                    _Name = First[i % First.Length] + " " + Second[i / First.Length],
                    _HorseId = i + 1,
                    _Age = 3 + i % 5,
                    // The sex goes by the place in a group of eight: an online track's horses are
                    // a group, and the online race form shows the letter of the horse at that place
                    // (the track data has no letter).
                    _Sex = i % 8 % 3 == 0 ? "Mare" : "Stallion",
                    _ShortSex = i % 8 % 3 == 0 ? "M" : "S",
                    _Weight = 450 + i % 7 * 10,
                    _Odds = 2 + i % 8,
                    _Stamina = 60 + i % 30,
                    _TopSpeed = 55 + i % 15,
                    _Jockey = Jockeys[i % Jockeys.Length],
                    _Trainer = "T. " + Second[i % Second.Length],
                    _Owner = First[(i + 3) % First.Length] + " Stables",
                    _Starts = 5 + i % 12,
                    _Firsts = i % 4,
                    _PreviousResult = new[] { 1 + i % 8, 1 + (i + 3) % 8, 1 + (i * 5) % 8, 1 + (i + 1) % 8, 1 + (i * 3) % 8 },
                    _Speed = new float[0],
                    _SpeedShorted = new float[0]
                });
            }
            return lHorses;
        }
    
        /// <summary>A horse as the online track data holds it.</summary>
        public static HorseSelected Selected(HorseAtrributes pHorse)
        {
            return new HorseSelected
            {
                _Name = pHorse._Name, _HorseId = pHorse._HorseId, _Age = pHorse._Age, _Sex = pHorse._Sex, _Weight = pHorse._Weight,
                _Odds = (int)pHorse._Odds, _stamina = pHorse._Stamina, _TopSpeed = pHorse._TopSpeed, _Jockey = pHorse._Jockey,
                _Trainer = pHorse._Trainer, _Owner = pHorse._Owner, _Start = pHorse._Starts, _First = pHorse._Firsts,
                _PreviousResult = pHorse._PreviousResult, _Speed = new float[0], _SpeedShorted = new float[0]
            };
        }
    }
}
