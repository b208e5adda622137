namespace Workflow.EDA
{
    /// <summary>
    /// One edacli.bat command per method; each returns the status the command wrote.
    /// </summary>
    public interface IEdaCli
    {
        Xml.EDAPreSaveAsStatusType PreSaveAs2(EdaCli.SaveCommandArgs commandArgs);

        Xml.EDASaveAsStatusType SaveAs2(EdaCli.SaveCommandArgs commandArgs);

        Xml.EDAPreSaveStatusType PreSave(EdaCli.SaveCommandArgs commandArgs);

        Xml.EDASaveStatusType Save(EdaCli.SaveCommandArgs commandArgs);
    }
}
