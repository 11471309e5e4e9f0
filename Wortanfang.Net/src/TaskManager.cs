using System;
using System.Collections.Generic;
using LorroMex.GameHelper;
using LorroMex.Helper;
using LorroMex.Helper.Serialisation;
using System.Linq;

namespace LorroMex
{
	public class TaskManager
	{
        // ****************************************
        // Zeichen für Trennung von Wörtern in der Aufgabendatei. Muss mit Aufgaben-Java-Scriptprogramm übereinstimmen!
        const char TaskSeparator = ';';
        /// <summary>
        /// Name under which the record of used tasks is saved for each user.
        /// </summary>
        const string taskFileName = "SolvedTasks";

		GameConfig config;
        FmGenericSelectorWithPersistance<int,SingleTask> taskSelector;
		UserState userState;
        TaskState taskState;
        SingleTask currentTask; // Aktuell zu lösende Aufgabe
		
        public UserState UserState
        {
            get { return this.userState; } 
        }
        public TaskState TaskState
        {
            get { return this.taskState; }
        }

        public bool IsTaskSolvedWithoutTips
        {
            // False when no task has been created yet, because taskState is still null then.
            get { return (this.taskState != null && this.taskState.NumUsedTips == 0); }
        }

        public bool IsTipAvailable
        {
            // Expects a task to be created first; taskState is null before that.
            get { return (this.userState.AvailableTipps > 0 || this.taskState.TimerTipAvailable); }
        }

        public int NumAvailableTips
        {
            // Clamps stored tips to the current maximum before reporting, e.g. 15 stored with a
            // maximum of 10 reports 10.
            get { LimitAvailableTips();
            if (this.userState.AvailableTipps != 0)
                return this.userState.AvailableTipps; 
            else if (this.taskState != null && this.taskState.TimerTipAvailable)
                return 1;  
            return 0; }
        }

        public SingleTask CurrentTask
        {
            get { return this.currentTask;  }
        }

        List<SingleTask> allTasks = new List<SingleTask>();

        public TaskManager(GameConfig config)
        {
			this.config = config;
            this.taskSelector = new FmGenericSelectorWithPersistance<int, SingleTask>(
                t => t.Number); 
		}



        #region Lade/Speichere Aufgabeninformationen
        public void SetRawTasksText(string taskText)
        {
            // Normalizes all line-ending styles to one separator, so files saved with Windows,
            // Unix or old Mac line ends parse alike.
            taskText = taskText.Replace("\r\n", "#").Replace("\r", "#").Replace("\n", "#");
            string[] lines = taskText.Split(new char[] {'#'});
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                string[] elements = line.Split(new char[] { TaskSeparator });
                // Blank lines and lines with no separator are skipped without logging.
                if (elements.Length <= 1)
                    continue;
                if (elements.Length < 4)
                {
                    FmLogging.WriteLine("Ungültige Aufgabenzeile eingelesen: Zeile {0}: '{1}', {2} Elemente", i, line, elements.Length);
                    continue;
                }
                
                // Ich vermeide die Benutzung von var, damit das Spiel auch alte .Net-Versionen unterstützt
                SingleTask task = new SingleTask(i, elements[0], elements[1], elements[2], elements[3]);
                // Lines with more than four elements are accepted and the extra fields are
                // ignored.
                this.allTasks.Add(task);
            }
        }
        #endregion

        #region TaskHistory für Benutzer vorbereiten
        public void PrepareTasksForUser(string userId)
        {
            // Reset before adding, so that switching users does not mix in the previous user's
            // tasks or history.
            this.taskSelector.Reset();
            this.taskSelector.AddRange(this.allTasks);
            // History is loaded after the tasks are added, so the saved numbers can be matched to
            // the tasks.
            this.taskSelector.LoadState(taskFileName, userId);
            this.userState = LorroMex.UserState.Load(userId);
        }

        public void SaveUserTaskState(string userId)
        {
            this.taskSelector.SaveState(taskFileName, userId);
            this.userState.Save(userId);
        }

        #endregion

        #region Spielausgang läuft
        public void TipActivated()
        {
            this.taskState.TimerTipAvailable = true;
        }

        public string GetNextTip(string enteredText)
        {
            // The counter is raised before the stored tip is spent, so a timer tip also counts as
            // used and the task no longer earns a tip.
            taskState.NumUsedTips++;
            taskState.TimerTipAvailable = false;
            if (this.userState.AvailableTipps > 0)
                this.userState.AvailableTipps--;
            // FIX (24.01.13) weil die Aufgabe nach Nicht-Beachtung von Tipps gelöst werden konnte, wurde die Achtung falsch verstanden
            // Dann sind zu viele Tipps gegeben worden - und zwar auch nach korrekter Eingabe.
            // Jetzt wird erkannt, dass die Aufgabe bereits (auch ohne Tipp) gelöst ist. Neue Achtung wird die Länge der Tipps mitgezählt
            int tipNum = Math.Max(this.taskState.NumUsedTips, this.GetNumEqualStartChars(enteredText, this.currentTask.Solution) + 1);
            this.taskState.NumUsedTips = tipNum;
            return this.currentTask.GetTip(tipNum);
        }
        #endregion
        #region Spielausgang bereit

        // Benutzer-Status nach korrekter Lösung einer Aufgabe behandeln.
        // Rückgabe ist TRUE, wenn Tipp-Limit noch nicht erreicht war und ein Tipp neu freigegeben wird.
        internal bool TaskSolved()
        {
            bool newTipEarned = false;
            this.userState.NumSolvedTasks++;
            if (this.IsTaskSolvedWithoutTips)
            {
                // A tip is earned only below the configured limit; with MaxNumTipps 0 none are
                // ever earned.
                if (this.userState.AvailableTipps < this.config.MaxNumTipps)
                {
                    this.userState.AvailableTipps++;
                    newTipEarned = true;
                }
                this.userState.NumSolvedTasksWithoutTips++;
                // Any task that needed a tip resets this streak to zero.
                this.userState.ConsecutivelySolvedTasksWithoutTips++;
            }
            else
                this.userState.ConsecutivelySolvedTasksWithoutTips = 0;
            return newTipEarned;
        }
        #endregion
        #region Aufgabenbzogene Methoden

        public SingleTask CreateNextTask()
        {
            // Each new task starts with a fresh tip count and a restarted wait sequence.
            this.taskState = new TaskState();

            // Wenn der Spieler mind. so viele Aufgaben gösst hat wie es gibt, zieht er wiederholt Aufgaben.
            if (this.userState.NumSolvedTasks >= this.allTasks.Count)
                this.currentTask = this.taskSelector.GetElement(false); // Nicht in History eintragen, damit wiederholt werden kann
            else
                this.currentTask = this.taskSelector.GetFirstUnusedElement();

            return this.currentTask;
        } 

        // Gett die Zeit in Sekunden bis zum nächsten Tipp
        public int GetNextTipTimerInterval()
        {
            // Each call moves the interval sequence on by one step: 30, then 15, then 10 from then
            // on.
            return this.taskState.GetNextWaitIntervalBeforeNextTip();   
        }
        // Gibt die Anzahl der Zeichen zurück, die bei zwei Worten am Antfang gleich sind

        #endregion
        #region Private Methoden
        private int GetNumEqualStartChars(string s1, string s2)
        {
            int equalChars = 0;
            // Compares only up to the shorter string, ignoring case; e.g. "hAUx" and "Haus" share
            // 3.
            for (int i = 0; i < s1.Length && i < s2.Length; i++)
            {
                if (char.ToLower(s1[i]) != char.ToLower(s2[i]))
                    break;
                equalChars++;
            }
            return equalChars;
        }

        void LimitAvailableTips()
        {
            // BUG FIX: Die Anzahl kann sich verändern, wenn die Konfiguration von Out-Game heraus geändert wurde.
            // Hier ist ein Auschnitt draus. In dieser Form nun berücksichtigt
            this.userState.AvailableTipps = Math.Min(this.config.MaxNumTipps, this.userState.AvailableTipps);
        }

        #endregion
    }
}
