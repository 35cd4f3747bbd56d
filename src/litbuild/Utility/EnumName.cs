namespace litbuild.Utility
{
    /// <summary>Short display names of the enums.</summary>
    public static class EnumName
    {
        public static string GetCronType(CronType type)
        {
            switch (type)
            {
                case CronType.Time: return "Minutes";
                case CronType.Date: return "Hours";
                case CronType.Day: return "Days";
                default: return "None";
            }
        }

        public static string GetJobStatus(JobStatus status)
        {
            return status == JobStatus.Running ? "Running" : "Stopped";
        }
    }
}
