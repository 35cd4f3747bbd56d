namespace litbuild.Table
{
    public class Job : IJob
    {
        public int JobId { get; set; }
        public string JobName { get; set; }
    }

    public class Group : IGroup
    {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
    }

    public class Post : IPost
    {
    }
}
