namespace DiversityWorkbench.Maintenance
{
    /// <summary>
    /// The window hosting a maintenance control; its size bounds windows the control opens
    /// </summary>
    public interface iMaintenanceForm
    {
        int FormWidth();
        int FormHeight();
    }
}
