/*
 * Describes the game to the host framework: display names, numeric id, assembly, the class names
 * and types for config and controller, which standard features are on or off, a single points
 * column for results, and the cognitive category it trains. Everything is set in the constructor.
 */
using System;
using System.Collections.Generic;
using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;

namespace LorroMex
{
    public class WortanfangGameDef : CsGameDefinition
    {
        #region Constructor
        public WortanfangGameDef() : base()
        {
            this.DisplayName = LocWortanfang.Translated.AppName;
            this.DisplayNameMainMenu = LocWortanfang.Translated.MenuEntry;
            this.Id = 204;
            this.AssemblyName = "Wortanfang.Net.dll";

            // typeof keeps this name correct if GameConfig is renamed, while the two class names
            // below are plain strings and are not checked by the compiler.
            this.ConfigClassName = typeof(GameConfig).FullName;
            this.ConfigControlClassName = "LorroMex.GameConfigControl";
            this.FileSystemBaseName = "Wortanfang";
            this.GameClassName = "LorroMex.GameController";

            this.ComputeMaxValue = false;
            this.HasConfiguration = true;
            this.HasLevel = false;
            this.ShowHighScore = false;
            this.ShowSuccessRate = false; // Für Benches.
            this.PlayLevelChangeFeedback = false;
            this.UseOnlySuccessfulEntriesForStatistic = false; // Alle Statistiken berücksichtigen ins absolutes Ergebnis ein
            this.MayAllVariationsBeShownTogether = false; // Statistik mit unzulässigerweise zusammengerechneten Varianten

            this.GameConfigType = typeof(GameConfig);	// von Spiel-Basisklasse        
            this.GameControllerType = typeof(WortanfangGameController);
            this.ResultsDescriptions = new List<FmResultDescription>();
            // The only result column, at Index 0, with no decimal places; zero scores are shown in
            // the statistics as well.
            this.ResultsDescriptions.Add(new FmResultDescription()
            {
                FormatString = LocCommonGame.Translated.GameDefPointFormatstring,
                Index = 0,
                Name = LocCommonGame.Translated.GameDefPointTitle,
                NumDigits = 0,
                ShowInAggregation = true,           // Für die Gesamt-Ergebnis-Berechnung berücksichtigen
                ShowInStatistik = true,             // Für die Pro-Spiel-Statistik anzeigen
                ShowZeroValues = true               // Zero-Werte in Statistik anzeigen
            });
        //kognitive Leistungsbereiche
			this.KognitiveLeistungen = new List<EsKognitiveLeistungen>();
          this.KognitiveLeistungen.Add(EsKognitiveLeistungen.Wortfindung); 
		}
		#endregion
	}
}
