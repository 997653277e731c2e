namespace EveMeep3.Wizards
{
    /// <summary>
    /// A window that shows wizard pages.
    /// </summary>
    public interface WizardWindow
    {
        void CloseWizard();

        void Switch(WizardInterface uc);
    }
}
