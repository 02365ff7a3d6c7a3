// CourseType: the kinds of course that the panels tell apart (courseType 0 and 2 in the code).
namespace TALVITOR.Entity
{
    public enum CourseType
    {
        Skill = 0,
        Report = 2
    }
}
