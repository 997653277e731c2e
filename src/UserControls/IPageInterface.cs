namespace EveMeep3.UserControls
{
    /// <summary>
    /// A page shown in a PageContentPanel.
    /// </summary>
    public interface IPageInterface
    {
        void Initialize(PageContentPanel parent);

        void Close();
    }
}
