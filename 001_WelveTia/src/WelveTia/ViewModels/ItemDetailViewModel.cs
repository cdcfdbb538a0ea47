namespace WelveTia.ViewModels
{
    /// <summary>
    /// View model of ItemDetailPage, which shows an item's title, text and description.
    /// </summary>
    public class ItemDetailViewModel : BaseViewModel
    {
        string title;
        string text;
        string description;

        public string Title { get => title; set => SetProperty(ref title, value); }
        public string Text { get => text; set => SetProperty(ref text, value); }
        public string Description { get => description; set => SetProperty(ref description, value); }
    }
}
