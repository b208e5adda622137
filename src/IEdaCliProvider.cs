/*
 * Supplies the IEdaCli through which a publish runs its commands.
 */
namespace Workflow.EDA
{
    public interface IEdaCliProvider
    {
        IEdaCli GetEdaCli();
    }
}
