/*
 * Keeps one user's progress, namely solved-task counters, stored tips and flags for one-time
 * hints, and stores it as an XML file in that user's state folder. Load is a static factory that
 * falls back to a fresh default object, and Save writes the current values back to the same path.
 * TaskManager loads this object when it prepares tasks for a user, changes the counters as tasks
 * are solved and tips are used, and saves it together with the task history.
 */
using System;
using System.IO;
using LorroMex.GameHelper;
using LorroMex.Helper.Serialisation;

namespace LorroMex
{
    [Serializable]
    public class UserState
    {
        int numSolvedTasks;
        int numSolvedTasksWithoutTips;
        /// <summary>
        /// A new user starts with 5 tips; TaskManager clips this to GameConfig.MaxNumTipps whenever
        /// NumAvailableTips is read.
        /// </summary>
        int availableTipps = 5;
        int consecutivelySolvedTasksWithoutTips;

        bool taskDescriptionShown;
        bool tipUsageHintShown;
        bool tipEarnedHintShown;
        bool maxTipBorderHintShown;

        public int NumSolvedTasks
        {
            get { return this.numSolvedTasks; }
            set { this.numSolvedTasks = value; }
        }

        public int NumSolvedTasksWithoutTips
        {
            get { return this.numSolvedTasksWithoutTips; }
            set { this.numSolvedTasksWithoutTips = value; }
        }

        public int AvailableTipps
        {
            get { return this.availableTipps; }
            set { this.availableTipps = value; }
        }

        public int ConsecutivelySolvedTasksWithoutTips
        {
            get { return this.consecutivelySolvedTasksWithoutTips; }
            set { this.consecutivelySolvedTasksWithoutTips= value; }
        }

        public float PercentSolvedWithoutTips
        {
            // Percentage rounded to one decimal place, for example 1 of 3 gives 33.3 and 3 of 4
            // gives 75. With zero solved tasks, 0/0 in float gives NaN.
            get { return (float) Math.Round(this.NumSolvedTasksWithoutTips / (float) this.NumSolvedTasks * 100.0f , 1); }
        }
        public bool TaskDescriptionShown
        {
            get { return this.taskDescriptionShown; }
            set { this.taskDescriptionShown = value; }
        }
        public bool TipUsageHintShown
        {
            get { return this.tipUsageHintShown; }
            set { this.tipUsageHintShown = value; }
        }
        public bool TipEarnedHintShown
        {
            get { return this.tipEarnedHintShown; }
            set { this.tipEarnedHintShown = value; }
        }
        public bool MaxTipBorderHintShown
        {
            get { return this.maxTipBorderHintShown; }
            set { this.maxTipBorderHintShown = value; }
        }        

        /// <summary>
        /// A missing file or a null result from deserialization both produce a new UserState with
        /// default values, so callers always get an object.
        /// </summary>
        public static UserState Load(string userId)
        {
            string fileName = GetFileName(userId);
            UserState state = null;
            if (File.Exists(fileName))
                state = (UserState) FmXmlSerializer.Deserialize(fileName, typeof(UserState));

            if (state == null)
                state = new UserState();

            return state;
        }
        private static string GetFileName(string userId)
        {
            return Path.Combine(FmAppPath.Data.GetUserStatePath(userId), "UserState.xml");
        }

        /// <summary>
        /// Returns the serializer's success flag; the path is built the same way as in Load, so a
        /// saved state is found again under the same user id.
        /// </summary>
        public bool Save(string userId)
        {
            string fileName = GetFileName(userId);
            return FmXmlSerializer.Serialize(fileName, this);
        }
    }
}
