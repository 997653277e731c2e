namespace EveMeep3.Wizards
{
    /// <summary>
    /// A page of a wizard; the window sizes itself to the page.
    /// </summary>
    public interface WizardInterface
    {
        int PageWidth { get; }

        int PageHeight { get; }

        string PageTitle { get; }

        WizardWindow WizardParent { get; set; }
    }
}
