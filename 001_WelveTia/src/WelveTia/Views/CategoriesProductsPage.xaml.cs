/*
 * Builds a tabbed catalog: each top-level category becomes a tab, and a tab can show a strip of
 * subcategory chips above its products. OnAppearing builds all tabs once, after the category list
 * is ready, and picks the starting tab from the view model's selectCategoryId. Every change of
 * current tab then posts LoadProducts to the main thread. LoadProducts drops the product list of
 * the tab filled before and builds a fresh list for the current tab: one header and two-column
 * grid per subcategory that has products, or a single grid for the parent category. The static
 * fields carry the build flag, a skip counter and the last filled tab between these calls, and the
 * code relies on a fixed child order inside each tab's layout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using Grand.Plugin.Misc.Mobile.Models;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using WelveTia;
using WelveTia.Helper;
using WelveTia.ViewModels;

namespace WelveTia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoriesProductsPage : TabbedPage
    {
        /// <summary>
        /// Shared view model, replaced by each constructor call and also used as the binding
        /// context. Card buttons bind to its AddToCartCommand with it as an explicit Source, and
        /// its selectCategoryId chooses the starting tab.
        /// </summary>
        public static CategoriesProductsViewModel viewModel;
        /// <summary>
        /// Set to a new empty list by each constructor call.
        /// </summary>
        public static List<int> IsLoadedCategories { get; set; }
        /// <summary>
        /// Counter read by LoadProducts. While it is 0 and a category is preselected, a call only
        /// increments it and builds nothing. The constructor resets it to 0.
        /// </summary>
        public static int index = 0;
        /// <summary>
        /// Tab whose layout received the product ScrollView in the last LoadProducts build. The
        /// next build removes that ScrollView (child 2), so only one tab holds product views at a
        /// time.
        /// </summary>
        public static ContentPage LastSelectedPage = null;
        /// <summary>
        /// Chip StackLayout and its name label currently shown as selected. LoadProducts and
        /// Tab_SubCategory both move them to the unselected visual states before selecting another
        /// chip. Unlike the static fields, these belong to the instance.
        /// </summary>
        StackLayout lastElementSelectframe;
        Label lastElementSelectlabel;
        /// <summary>
        /// Guards OnAppearing so the tabs are built once per constructed page. It is set to true
        /// before the background work starts, so an OnAppearing that arrives during loading does
        /// not add a second set of tabs.
        /// </summary>
        public static bool IsLoaded;
        /// <summary>
        /// Resets the static fields, which outlive any one instance. Without this, a newly created
        /// page would start with the build flag, counter and last tab left by an earlier page.
        /// </summary>
        public CategoriesProductsPage()
        {
            InitializeComponent();
            IsLoadedCategories = new List<int>();

            index = 0;
            LastSelectedPage = null;
            IsLoaded = false;

            // Both assignments point at the same new instance, so XAML bindings and the explicit
            // Source bindings in the card templates share one view model.
            BindingContext = viewModel = new CategoriesProductsViewModel();

        }
        /// <summary>
        /// Starts the one-time tab build on a background task without awaiting it, then calls the
        /// base method at once, so the page appears while the categories load.
        /// </summary>
        protected override void OnAppearing()
        {
            if (!IsLoaded)
            {
                IsLoaded = true;

                // The work runs off the UI thread because it awaits App.InitApiTask and may call
                // the web service. Anything that touches views or tabs is posted back with
                // BeginInvokeOnMainThread.
                Task.Run(async () =>
                {
                    try
                    {
                        UserDialogs.Instance.ShowLoading();
                        // Categories are read only after the API initialization task has
                        // completed. Awaiting a task that has already completed returns
                        // immediately, so later visits do not wait here.
                        await App.InitApiTask;

                        // Uses the cached category list when it has entries. Otherwise it fetches
                        // the list and stores it in IniProperties, where LoadProducts later looks
                        // up the parent category by id.
                        var AllCats = IniProperties.ListCategories;
                        if (!IniProperties.ListCategories.Any())
                        {
                            AllCats = WebApiServices.GetAllCategories().ToList();
                            IniProperties.ListCategories = AllCats;
                        }
                
                    // The tab construction is posted to the main thread because it creates views
                    // and adds children to this TabbedPage.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // count is the position of the tab being added. selecteindex keeps the
                        // position of the tab whose id matches selectCategoryId and stays 0 when
                        // none matches. Example: categories with ids 7, 3, 9 and selectCategoryId
                        // "3" give selecteindex 1.
                        var count = 0;
                        var selecteindex = 0;
                        foreach (var item in AllCats)
                        {
                            // Root layout of one tab. LoadProducts depends on its child order: 0
                            // is the hidden category id label, 1 is Stc_FrameTabs, and 2 is the
                            // product ScrollView that LoadProducts adds later.
                            StackLayout Stc_Main = new StackLayout
                            {
                                Margin = 10,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand
                            };
                            // Holder for the chip strip, 60 high. LoadProducts reaches the chips
                            // through its child 0, the horizontal ScrollView, and that
                            // ScrollView's Content, Stc_SubMainCatTabs.
                            StackLayout Stc_FrameTabs = new StackLayout
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                HeightRequest = 60
                            };
                            ScrollView scrollCatTabs = new ScrollView
                            {
                                Orientation = ScrollOrientation.Horizontal,
                                HorizontalScrollBarVisibility = ScrollBarVisibility.Never
                            };
                            Stc_FrameTabs.Children.Add(scrollCatTabs);

                            StackLayout Stc_SubMainCatTabs = new StackLayout
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                Orientation = StackOrientation.Horizontal
                            };
                            scrollCatTabs.Content = Stc_SubMainCatTabs;
                            // The category id travels in a hidden label. LoadProducts parses it
                            // back with Convert.ToInt32 to filter products.
                            Label CategoryId = new Label
                            {
                                IsVisible = false,
                                Text = item.Id.ToString()
                            };
                            Stc_Main.Children.Add(CategoryId);

                            // A category with subcategories gets one chip per subcategory, sorted
                            // by name. LoadProducts walks the chips in this same order, so product
                            // sections appear in name order too.
                            if (item.ListSubCategory.Any())
                            {
                                // Create Sub Categories tabs
                                foreach (var item1 in item.ListSubCategory.OrderBy(s=>s.CategoryName))
                                {
                                    // Each chip keeps a fixed child order: 0 is the hidden
                                    // subcategory id label and 1 is the visible name label, both
                                    // read by position later. No tap handler is attached here;
                                    // LoadProducts adds it when it builds the products.
                                    StackLayout Stc_Frame = new StackLayout
                                    {
                                        HorizontalOptions = LayoutOptions.Fill,
                                        VerticalOptions = LayoutOptions.FillAndExpand,
                                        BackgroundColor = Color.WhiteSmoke,
                                        Padding = 10
                                    };
                                    CustomLabelBold CategoryIdLabel = new CustomLabelBold
                                    {
                                        IsVisible = false,
                                        Text = item1.Id.ToString()
                                    };
                                    CustomLabelBold CategoryLabel = new CustomLabelBold
                                    {
                                        Text = item1.CategoryName,
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        FontSize = 14,
                                        TextColor = Color.Black,
                                        FontAttributes = FontAttributes.Bold
                                    };
                                    Stc_Frame.Children.Add(CategoryIdLabel);
                                    Stc_Frame.Children.Add(CategoryLabel);

                                    Stc_SubMainCatTabs.Children.Add(Stc_Frame);
                                }
                                // Added after the id label, so the strip sits at child 1 of the
                                // tab layout.
                                Stc_Main.Children.Add(Stc_FrameTabs);

                            }
                            else
                            {
                                // Without subcategories the strip is still added, with height 0.
                                // The product ScrollView therefore still lands at child 2, and the
                                // child-1 lookup in LoadProducts still finds a ScrollView whose
                                // chip layout is empty.
                                Stc_FrameTabs.HeightRequest = 0;
                                Stc_Main.Children.Add(Stc_FrameTabs);
                            }

                            // The tab title is the category name. The page starts without
                            // products; LoadProducts adds them when this tab becomes current.
                            ContentPage cpg_NewTap = new ContentPage
                            {
                                Content = Stc_Main,
                                Title = item.CategoryName
                            };

                            // The match is made on strings: selectCategoryId is compared with
                            // item.Id.ToString().
                            if (viewModel.selectCategoryId == item.Id.ToString())
                            {
                                selecteindex = count;
                            }
                            count++;
                            // Tabs are added in the order of AllCats, so selecteindex matches the
                            // position in this.Children.
                            this.Children.Add(cpg_NewTap);
                        }
                        
                        // Setting CurrentPage raises OnCurrentPageChanged again, and that change
                        // fills the chosen tab. When the chosen tab is already current, no change
                        // is raised, so LoadProducts is called directly.
                        if (!string.IsNullOrEmpty(viewModel.selectCategoryId))
                        {
                            if (this.CurrentPage == this.Children[selecteindex])
                            {
                                LoadProducts();
                            }
                            else
                            {
                                this.CurrentPage = this.Children[selecteindex];
                            }
                        }
                        else
                        {
                            // Without a preselected category the first tab becomes current.
                            // Indexing Children[0] requires at least one category to have been
                            // added.
                            this.CurrentPage = this.Children[0];
                        }
                        // Hides the loader shown at the start of the build. LoadProducts, posted
                        // by the tab change, shows and hides its own loader.
                        UserDialogs.Instance.HideLoading();
                    });
                    }
                    catch (Exception)
                    {
                        // Allows the next OnAppearing to try building the tabs again.
                        IsLoaded = false;
                        // The catch runs on the background task, so the loader is hidden through
                        // the main thread.
                        Device.BeginInvokeOnMainThread(() => { UserDialogs.Instance.HideLoading(); });
                    }
                });
            }
            base.OnAppearing();
        }
        /// <summary>
        /// Runs on every tab switch, including the switches OnAppearing makes. Task.Run only posts
        /// LoadProducts to the main thread, so LoadProducts runs after this override has returned.
        /// An exception thrown inside LoadProducts is raised later on the main thread, not inside
        /// this try.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            Task.Run(async () =>
            {
                try
                {
                    Device.BeginInvokeOnMainThread(LoadProducts);
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(async () => { UserDialogs.Instance.HideLoading(); });
                }
            });

        }
        /// <summary>
        /// Tap handler for a subcategory chip. LoadProducts attaches it with the header label and
        /// product ScrollView of the build it belongs to. It moves the selection from the previous
        /// chip to this one and scrolls that header to the top of the list.
        /// </summary>
        private async void Tab_SubCategory(object sender, EventArgs e, CustomLabelBold catLabel, ScrollView scrolProducts)
        {
            // sender is the chip StackLayout that carries the recognizer. Its child 1 is the name
            // label, following the chip layout built in OnAppearing.
            var selectedframe = ((StackLayout)sender);

            if (lastElementSelectframe != null)
            {
                // The previous chip and its label go to the unselected states before this chip is
                // marked, so only one chip appears selected.
                VisualStateManager.GoToState(lastElementSelectframe, "UnSelectedSubCategory");
            }
            if (lastElementSelectlabel != null)
            {
                VisualStateManager.GoToState(lastElementSelectlabel, "UnSelectedSubCategoryLabel");
            }

            VisualStateManager.GoToState(((StackLayout)sender), "SelectedSubCategory");
            VisualStateManager.GoToState(((CustomLabelBold)((StackLayout)sender).Children.ElementAt(1)), "SelectedSubCategoryLabel");

            // Remembered so that the next chip tap, or the next LoadProducts build, can unselect
            // them.
            lastElementSelectframe = (StackLayout)sender;
            lastElementSelectlabel = (CustomLabelBold)((StackLayout)sender).Children.ElementAt(1);

            // The colors are set directly in addition to the visual state changes above.
            selectedframe.BackgroundColor = Color.FromHex("#ef7a1b");
            lastElementSelectlabel.TextColor = Color.White;

            // ScrollToPosition.Start places the subcategory header at the top of the tab's
            // vertical product ScrollView, with animation.
            await scrolProducts.ScrollToAsync(catLabel, ScrollToPosition.Start, true);
        }

        /// <summary>
        /// Tap handler for a product card. sender is the card's root Grid, and its child 0 is the
        /// hidden label bound to the product Id. The id is parsed and passed as the productId query
        /// value in the Shell route to ProductDetailsPage.
        /// </summary>
        private async void ItemSelect(object sender, EventArgs e)
        {
            Label PID = (Label)((Grid)sender).Children.ElementAt(0);
            await Shell.Current.GoToAsync($"{nameof(ProductDetailsPage)}?{nameof(ProductDetailsViewModel.productId)}={System.Convert.ToInt32(PID.Text)}");

        }
        /// <summary>
        /// Opens the search page by its Shell route name.
        /// </summary>
        private async void ToolbarItem_Search(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"{nameof(SearchProductPage)}");
        }
        /// <summary>
        /// Fills the current tab with products, which may mean rebuilding a tab that was filled
        /// before. It first waits for App.InitApiAllProductsTask, because it filters
        /// IniProperties.ListProducts, and removes the product ScrollView of the previously filled
        /// tab. With subcategories, each one that has products gets a header and a grid, and its
        /// chip becomes a scroll target. Without subcategories, all products whose ParentCategory
        /// equals the tab's id go into one grid.
        /// </summary>
        async void LoadProducts()
        {
            UserDialogs.Instance.ShowLoading();
            await App.InitApiAllProductsTask;

            if (LastSelectedPage != null)
            {
                // A filled tab's layout has three children (id label, chip strip, product
                // ScrollView), so child 2 is the ScrollView added by the previous build. Removing
                // it discards that tab's product views.
                var layout = (StackLayout)LastSelectedPage.Content;

                if (layout.Children.Count > 1)
                {
                    var oldproductsscrole = (ScrollView)layout.Children.ElementAt(2);
                    layout.Children.Remove(oldproductsscrole);
                }
            }
            
            // Builds products unless a category was preselected and this is the first call for
            // this page; that first call only increments index. Example: selectCategoryId "3" and
            // index 0 make index 1 and build nothing, and the next call, with index 1, builds.
            // When no category is preselected, every call builds.
            if (index > 0 || string.IsNullOrEmpty(viewModel.selectCategoryId))
            {
                // Recorded before building so the next call knows which tab's product ScrollView
                // to remove.
                LastSelectedPage = (ContentPage)CurrentPage;
                var MainLayout = (StackLayout)LastSelectedPage.Content;
                var CatIdLabel = (Label)MainLayout.Children.ElementAt(0);
                // Child 1 is Stc_FrameTabs, its child 0 is the horizontal ScrollView, and that
                // ScrollView's Content is the StackLayout holding the chips. That StackLayout is
                // empty when the category has no subcategories.
                var AllMainCatTabslayout = ((ScrollView)((StackLayout)MainLayout.Children.ElementAt(1)).Children.ElementAt(0)).Content;


                var StcProductlayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing=10
                };

                // Parses the hidden id label written in OnAppearing.
                int catId = Convert.ToInt32(CatIdLabel.Text);

                // One vertical ScrollView holds every header and grid of the tab, so a chip tap
                // can scroll between subcategory sections.
                var scrollProduct = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                    Content = StcProductlayout
                };
                // Added as child 2 of the tab layout, the position the removal step at the start
                // of this method expects.
                MainLayout.Children.Add(scrollProduct);

                // Parent category from the cached list. Only the branch without subcategories uses
                // it, for the header text.
                var MainCat = IniProperties.ListCategories.Where(s => s.Id == catId).FirstOrDefault();
                    // A tab with chips is shown section by section per subcategory. An empty chip
                    // layout sends the tab to the branch that selects products by ParentCategory.
                    if (((StackLayout)AllMainCatTabslayout).Children.Any())
                    {
                        // count only tells the first chip apart from the rest: it is 0 for the
                        // first chip and set to 1 after it.
                        int count = 0;
                        foreach (var item in ((StackLayout)AllMainCatTabslayout).Children)
                        {
                            // Chip child 0 is the hidden id label and child 1 the name label, as
                            // built in OnAppearing.
                            var stck_CategoryTab = (StackLayout)item;
                            var lbl_CategoryId = (CustomLabelBold)stck_CategoryTab.Children.ElementAt(0);
                            var lbl_CategoryLable = (CustomLabelBold)stck_CategoryTab.Children.ElementAt(1);

                            // The first chip is marked selected on every build, matching the first
                            // section at the top of the new list. Any earlier selection is reset
                            // first.
                            if (count == 0)
                            {
                                if (lastElementSelectframe != null)
                                {
                                    VisualStateManager.GoToState(lastElementSelectframe, "UnSelectedSubCategory");
                                }
                                if (lastElementSelectlabel != null)
                                {
                                    VisualStateManager.GoToState(lastElementSelectlabel, "UnSelectedSubCategoryLabel");
                                }
                                VisualStateManager.GoToState(stck_CategoryTab, "SelectedSubCategory");
                                VisualStateManager.GoToState(lbl_CategoryLable, "SelectedSubCategoryLabel");

                                lastElementSelectframe = (StackLayout)stck_CategoryTab;
                                lastElementSelectlabel = (CustomLabelBold)lbl_CategoryLable;

                                ((StackLayout)stck_CategoryTab).BackgroundColor = Color.FromHex("#ef7a1b");
                                lbl_CategoryLable.TextColor = Color.White;
                            }
                            count = 1;

                            // The hidden chip id gives the subcategory used to filter products.
                            int subId = Convert.ToInt32(lbl_CategoryId.Text);

                            // Products whose SubCategory equals this chip's id. A subcategory with
                            // none gets no header, no grid and no new tap handler.
                            var allitems = new ObservableCollection<CategoryMobileModel>(IniProperties.ListProducts.Where(s => s.SubCategory == subId).ToList());




                            if (allitems.Any())
                            {
                                // header Main cat title
                                var CategoryText = new CustomLabelBold
                                {
                                    FontAttributes = FontAttributes.Bold,
                                    FontSize = 20,
                                    TextColor = Color.Black,
                                    Margin = new Thickness(10, 0, 10, 0),
                                    HorizontalOptions = LayoutOptions.Start,
                                    VerticalOptions = LayoutOptions.Start,
                                    Text = lbl_CategoryLable.Text
                                };

                                //header Main cat click to scroll
                                var TapGestureRecognizer1 = new TapGestureRecognizer();
                                // The handler captures this build's header label and ScrollView.
                                // The chip's recognizers are cleared just after, so a tap scrolls
                                // only the list built in this pass and not one removed earlier.
                                TapGestureRecognizer1.Tapped += async (s, e) =>
                                {
                                    Tab_SubCategory(s, e, CategoryText, scrollProduct);
                                };
                                ((StackLayout)stck_CategoryTab).GestureRecognizers.Clear();
                                ((StackLayout)stck_CategoryTab).GestureRecognizers.Add(TapGestureRecognizer1);

                                //product layout
                                var LV_Product = new CollectionView
                                {
                                    BackgroundColor = Color.Transparent,
                                    ItemsSource = allitems,
                                    Margin = new Thickness(5, 0, 5, 0),
                                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                                    EmptyView = strings.get("NotFound"),
                                    VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                                    ItemsLayout = new GridItemsLayout(2, ItemsLayoutOrientation.Vertical)
                                };
                                // Height is the number of two-column rows times 275, the card row
                                // height. Example: 5 products give 5 / 2 = 2, so 2 * 275 + 275 =
                                // 825 for 3 rows; 4 products give 2 * 275 = 550. This sizes the
                                // grid to hold all its rows, and the outer ScrollView scrolls
                                // through them.
                                if ((allitems.Count % 2) == 0)
                                {
                                    LV_Product.HeightRequest = (allitems.Count / 2) * 275;
                                }
                                else
                                {
                                    LV_Product.HeightRequest = ((allitems.Count / 2) * 275) + 275;
                                }

                                // The template builds one card per product. Its BindingContext is
                                // the product item, so the string paths below, such as "Id",
                                // "ImageUrl", "OutOfStock" and "ProductPrice.Price", are read from
                                // that item.
                                LV_Product.ItemTemplate = new DataTemplate(() =>
                                {
                                    // Root Grid with one row of 275, the same 275 used in the
                                    // height calculation above.
                                    Grid main = new Grid();
                                    main.RowDefinitions.Add(new RowDefinition { Height = 275 });
                                    main.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                                    // Must remain child 0 of the root Grid, because ItemSelect
                                    // reads the product id from Children.ElementAt(0) of the
                                    // tapped Grid.
                                    Label productbinding = new Label
                                    {
                                        IsVisible = false
                                    };
                                    productbinding.SetBinding(Label.TextProperty, "Id");
                                    main.Children.Add(productbinding);

                                    Frame frame = new Frame
                                    {
                                        Margin = 1,
                                        CornerRadius = 10,
                                        HasShadow = false,
                                        BorderColor = Color.WhiteSmoke,
                                        Padding = 0,
                                        BackgroundColor = Color.White
                                    };
                                    // The Frame shares cell 0,0 with the hidden label and draws
                                    // the rounded white card.
                                    main.Children.Add(frame, 0, 0);
                                    Grid grid = new Grid
                                    {
                                        RowSpacing = 5
                                    };
                                    // Inner rows: 0 is the image area (120 high), 1 the name, 2
                                    // the price, 3 the old price (35 high) and 4 the add-to-cart
                                    // button.
                                    grid.RowDefinitions.Add(new RowDefinition { Height = 120 });
                                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                    
                                    grid.RowDefinitions.Add(new RowDefinition { Height = 35 });
                                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                                    // The image comes from the item's ImageUrl, with a local
                                    // placeholder shown while it loads. RetryCount 0 means a
                                    // failed load is not retried.
                                    FFImageLoading.Forms.CachedImage productImage = new FFImageLoading.Forms.CachedImage()
                                    {
                                        Margin = 4,
                                        HeightRequest = 120,
                                        Aspect = Aspect.Fill,
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        VerticalOptions = LayoutOptions.StartAndExpand,
                                        LoadingPlaceholder = "loadingimg.png",
                                        CacheDuration = TimeSpan.FromSeconds(30),
                                        RetryCount = 0
                                    };
                                    productImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImageUrl");
                                    grid.Children.Add(productImage, 0, 0);
                                    //out of stock
                                    FFImageLoading.Forms.CachedImage outofstock = new FFImageLoading.Forms.CachedImage()
                                    {
                                        Aspect = Aspect.Fill,
                                        Source = strings.get("OutOfStockImg"),
                                        VerticalOptions = LayoutOptions.End,
                                        HorizontalOptions = LayoutOptions.Center,
                                        CacheDuration = TimeSpan.FromSeconds(30),
                                        RetryCount = 0
                                    };
                                    // Overlaid in row 0 at the bottom center of the image and
                                    // shown when the item's OutOfStock is true.
                                    outofstock.SetBinding(FFImageLoading.Forms.CachedImage.IsVisibleProperty, "OutOfStock");
                                    grid.Children.Add(outofstock, 0, 0);

                                    FFImageLoading.Forms.CachedImage DiscountImg = new FFImageLoading.Forms.CachedImage
                                    {
                                        Margin = 0,
                                        HeightRequest = 50,
                                        WidthRequest = 50,
                                        HorizontalOptions = LayoutOptions.Center,
                                        VerticalOptions = LayoutOptions.Center,
                                        CacheDuration = TimeSpan.FromSeconds(30),
                                        RetryCount = 0,
                                        Aspect = Aspect.Fill,
                                        Source = strings.get("discountLabe")
                                    };

                                    // Discount badge in the top-left corner of the image row.
                                    StackLayout Layout = new StackLayout
                                    {
                                        HorizontalOptions = LayoutOptions.Start,
                                        Margin = 0,
                                        WidthRequest = 50,
                                        HeightRequest = 50,
                                        Padding=0,
                                        VerticalOptions = LayoutOptions.Start
                                    };
                                    // Shown when ProductPrice.HideUnitPrice is true, the same flag
                                    // that shows the struck-through old price.
                                    Layout.SetBinding(StackLayout.IsVisibleProperty, "ProductPrice.HideUnitPrice");

                                    Grid grid1 = new Grid();
                                    grid1.Children.Add(DiscountImg, 0, 0);
                                    Layout.Children.Add(grid1);
                                    grid.Children.Add(Layout, 0, 0);



                                    // mark as new
                                    FFImageLoading.Forms.CachedImage MarkAsNew = new FFImageLoading.Forms.CachedImage
                                    {
                                        Margin = 0,
                                        HeightRequest = 50,
                                        WidthRequest = 50,
                                        HorizontalOptions = LayoutOptions.Center,
                                        VerticalOptions = LayoutOptions.Center,
                                        CacheDuration = TimeSpan.FromSeconds(30),
                                        RetryCount = 0,
                                        Aspect = Aspect.Fill,
                                        Source = strings.get("MarkNew")
                                    };
                                    // The new-product badge takes the same top-left spot as the
                                    // discount badge. When both are visible they overlap, and this
                                    // badge, added to the Grid later, is drawn on top.
                                    StackLayout MarkAsNew_layout = new StackLayout
                                    {
                                        HorizontalOptions = LayoutOptions.Start,
                                        Margin = 0,
                                        WidthRequest = 50,
                                        HeightRequest = 50,
                                        Padding = 0,
                                        VerticalOptions = LayoutOptions.Start
                                    };
                                    // Shown when the item's MarkAsNew is true.
                                    MarkAsNew_layout.SetBinding(StackLayout.IsVisibleProperty, "MarkAsNew");

                                    Grid grid_MarkAsNew = new Grid();
                                    grid_MarkAsNew.Children.Add(MarkAsNew, 0, 0);
                                    MarkAsNew_layout.Children.Add(grid_MarkAsNew);
                                    grid.Children.Add(MarkAsNew_layout, 0, 0);

                                    //Product Name
                                    CustomLabelBold Name = new CustomLabelBold
                                    {
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 12,
                                        Margin = new Thickness(8, 0, 8, 0),
                                        TextColor = Color.Black,
                                        HorizontalOptions = LayoutOptions.Start,
                                        VerticalOptions = LayoutOptions.Start,
                                        LineBreakMode = LineBreakMode.TailTruncation
                                    };
                                    // TailTruncation keeps a long name on one line, ending with an
                                    // ellipsis.
                                    Name.SetBinding(Label.TextProperty, "Name");
                                    grid.Children.Add(Name, 0, 1);

                                    //Product Price
                                    CustomLabelBold Price_lbl = new CustomLabelBold()
                                    {
                                        FontAttributes = FontAttributes.Bold,
                                        FlowDirection = FlowDirection.LeftToRight,
                                        FontSize = 12,
                                        Margin = new Thickness(8, 0, 8, 0),
                                        TextColor = Color.Black,
                                        HorizontalOptions = LayoutOptions.Start,
                                        VerticalOptions = LayoutOptions.Start
                                    };
                                    // LeftToRight keeps the order of the price text fixed, even
                                    // under a right-to-left layout.
                                    Price_lbl.SetBinding(Label.TextProperty, "ProductPrice.Price");
                                    grid.Children.Add(Price_lbl, 0, 2);

                                    // Holds the old price and a line drawn across it in the same
                                    // cell.
                                    Grid grid_oldPrice = new Grid
                                    {
                                        VerticalOptions = LayoutOptions.Start,
                                        HorizontalOptions = LayoutOptions.Start,
                                        Margin = 8
                                    };

                                    CustomLabelBold OldPrice = new CustomLabelBold
                                    {
                                        VerticalOptions = LayoutOptions.Center,
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 10,
                                        TextColor = Color.Red,
                                        FlowDirection = FlowDirection.LeftToRight,
                                        LineBreakMode = LineBreakMode.TailTruncation
                                    };
                                    OldPrice.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
                                    OldPrice.SetBinding(Label.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                                    grid_oldPrice.Children.Add(OldPrice, 0, 0);

                                    // A red line, 1 high and 72 wide, centered vertically over the
                                    // old price label in the same cell, which draws a
                                    // strike-through. Like the label, it is visible only when
                                    // HideUnitPrice is true.
                                    BoxView boxView = new BoxView
                                    {
                                        Color = Color.Red,
                                        HeightRequest = 1,
                                        HorizontalOptions = LayoutOptions.StartAndExpand,
                                        WidthRequest = 72,
                                        VerticalOptions = LayoutOptions.Center
                                    };
                                    boxView.SetBinding(BoxView.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                                    grid_oldPrice.Children.Add(boxView, 0, 0);
                                    grid.Children.Add(grid_oldPrice, 0, 3);

                                    Button AddToCartBtn = new Button
                                    {
                                        Margin = new Thickness(8, 0, 8, 8),
                                        CornerRadius = 5,
                                        BorderColor = Color.FromHex("#3C8131"),
                                        BackgroundColor = Color.White,
                                        BorderWidth = 1.5,
                                        TextColor = Color.FromHex("#3C8131"),
                                        HeightRequest = 34,
                                        FontSize = 13,
                                        FontAttributes = FontAttributes.Bold,
                                        HorizontalOptions = LayoutOptions.FillAndExpand
                                    };
                                    // The card's BindingContext is the product, so this binding
                                    // names viewModel as its Source to reach AddToCartCommand.
                                    AddToCartBtn.SetBinding(Button.CommandProperty,
                                        new Binding
                                        {
                                            Source = viewModel,
                                            Path = nameof(CategoriesProductsViewModel.AddToCartCommand)
                                        });
                                    // The "." path passes the product item itself as the command
                                    // parameter.
                                    AddToCartBtn.SetBinding(Button.CommandParameterProperty, new Binding("."));

                                    // The button caption comes from each item's ButtonTitle.
                                    AddToCartBtn.SetBinding(Button.TextProperty, "ButtonTitle");
                                    grid.Children.Add(AddToCartBtn, 0, 4);

                                    frame.Content = grid;

                                    // A tap on the card's root Grid calls ItemSelect with that
                                    // Grid as sender.
                                    var TapGestureRecognizer = new TapGestureRecognizer();
                                    TapGestureRecognizer.Tapped += async (s, e) =>
                                    {
                                        ItemSelect(s, e);
                                    };
                                    main.GestureRecognizers.Add(TapGestureRecognizer);

                                    // This returned Grid is what ItemSelect receives as sender,
                                    // which is why its child order matters.
                                    return main;
                                });

                                ((StackLayout)StcProductlayout).Children.Add(CategoryText);
                                ((StackLayout)StcProductlayout).Children.Add(LV_Product);


                            }
                            
                        }
                    }
                    else
                    {
                        // A category without subcategories shows the products whose ParentCategory
                        // equals the tab id, under a single header. With no such products nothing
                        // is added, and the tab's ScrollView stays empty.
                        var allsubitems = new ObservableCollection<CategoryMobileModel>(IniProperties.ListProducts.Where(s => s.ParentCategory == catId).ToList());


                        if (allsubitems.Any())
                        {
                            // header Main cat title
                            var CategoryText = new CustomLabelBold
                            {
                                FontAttributes = FontAttributes.Bold,
                                FontSize = 20,
                                TextColor = Color.Black,
                                Margin = new Thickness(10, 0, 10, 0),
                                HorizontalOptions = LayoutOptions.Start,
                                VerticalOptions = LayoutOptions.Start,
                                Text = MainCat.CategoryName
                            };
                            
                            //product layout
                            var LV_Product = new CollectionView
                            {
                                BackgroundColor = Color.Transparent,
                                ItemsSource = allsubitems,
                                Margin = new Thickness(5, 0, 5, 0),
                                HorizontalOptions = LayoutOptions.CenterAndExpand,
                                EmptyView = strings.get("NotFound"),
                                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                                ItemsLayout = new GridItemsLayout(2, ItemsLayoutOrientation.Vertical)
                            };
                            // Same row calculation as in the subcategory branch. Example: 7
                            // products give 7 / 2 = 3, so 3 * 275 + 275 = 1100 for 4 rows.
                            if ((allsubitems.Count % 2) == 0)
                            {
                                LV_Product.HeightRequest = (allsubitems.Count / 2) * 275;
                            }
                            else
                            {
                                LV_Product.HeightRequest = ((allsubitems.Count / 2) * 275) + 275;
                            }




                            // Same card template as the subcategory branch. The root Grid's child
                            // 0 and the 275 row height follow the same rules that ItemSelect and
                            // the height calculation rely on.
                            LV_Product.ItemTemplate = new DataTemplate(() =>
                            {
                                Grid main = new Grid();
                                main.RowDefinitions.Add(new RowDefinition { Height = 275 });
                                main.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                                Label productbinding = new Label
                                {
                                    IsVisible = false
                                };
                                productbinding.SetBinding(Label.TextProperty, "Id");
                                // Child 0 of the root Grid, read by ItemSelect for the product id.
                                main.Children.Add(productbinding);

                                Frame frame = new Frame
                                {
                                    Margin = 1,
                                    CornerRadius = 10,
                                    HasShadow = false,
                                    BorderColor = Color.WhiteSmoke,
                                    Padding = 0,
                                    BackgroundColor = Color.White
                                };
                                main.Children.Add(frame, 0, 0);
                                Grid grid = new Grid
                                {
                                    RowSpacing = 5
                                };
                                grid.RowDefinitions.Add(new RowDefinition { Height = 120 });
                                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                                grid.RowDefinitions.Add(new RowDefinition { Height = 35 });
                                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                                FFImageLoading.Forms.CachedImage productImage = new FFImageLoading.Forms.CachedImage()
                                {
                                    Margin = 4,
                                    HeightRequest = 120,
                                    Aspect = Aspect.Fill,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    VerticalOptions = LayoutOptions.StartAndExpand,
                                    LoadingPlaceholder = "loadingimg.png",
                                    CacheDuration = TimeSpan.FromSeconds(30),
                                    RetryCount = 0
                                };
                                productImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImageUrl");
                                grid.Children.Add(productImage, 0, 0);
                                //out of stock
                                FFImageLoading.Forms.CachedImage outofstock = new FFImageLoading.Forms.CachedImage()
                                {
                                    Aspect = Aspect.Fill,
                                    Source = strings.get("OutOfStockImg"),
                                    VerticalOptions = LayoutOptions.End,
                                    HorizontalOptions = LayoutOptions.Center,
                                    CacheDuration = TimeSpan.FromSeconds(30),
                                    RetryCount = 0
                                };
                                outofstock.SetBinding(FFImageLoading.Forms.CachedImage.IsVisibleProperty, "OutOfStock");
                                grid.Children.Add(outofstock, 0, 0);

                                FFImageLoading.Forms.CachedImage DiscountImg = new FFImageLoading.Forms.CachedImage
                                {
                                    Margin = 0,
                                    HeightRequest = 50,
                                    WidthRequest = 50,
                                    HorizontalOptions = LayoutOptions.Center,
                                    VerticalOptions = LayoutOptions.Center,
                                    CacheDuration = TimeSpan.FromSeconds(30),
                                    RetryCount = 0,
                                    Aspect = Aspect.Fill,
                                    Source = strings.get("discountLabe")
                                };

                                StackLayout Layout = new StackLayout
                                {
                                    HorizontalOptions = LayoutOptions.Start,
                                    Margin = 0,
                                    WidthRequest = 50,
                                    HeightRequest = 50,
                                    Padding = 0,
                                    VerticalOptions = LayoutOptions.Start
                                };
                                Layout.SetBinding(StackLayout.IsVisibleProperty, "ProductPrice.HideUnitPrice");

                                Grid grid1 = new Grid();
                                grid1.Children.Add(DiscountImg, 0, 0);
                                Layout.Children.Add(grid1);
                                // The discount badge shares the top-left spot of the image row
                                // with the new-product badge added below.
                                grid.Children.Add(Layout, 0, 0);



                                // mark as new
                                FFImageLoading.Forms.CachedImage MarkAsNew = new FFImageLoading.Forms.CachedImage
                                {
                                    Margin = 0,
                                    HeightRequest = 50,
                                    WidthRequest = 50,
                                    HorizontalOptions = LayoutOptions.Center,
                                    VerticalOptions = LayoutOptions.Center,
                                    CacheDuration = TimeSpan.FromSeconds(30),
                                    RetryCount = 0,
                                    Aspect = Aspect.Fill,
                                    Source = strings.get("MarkNew")
                                };
                                StackLayout MarkAsNew_layout = new StackLayout
                                {
                                    HorizontalOptions = LayoutOptions.Start,
                                    Margin = 0,
                                    WidthRequest = 50,
                                    HeightRequest = 50,
                                    Padding = 0,
                                    VerticalOptions = LayoutOptions.Start
                                };
                                MarkAsNew_layout.SetBinding(StackLayout.IsVisibleProperty, "MarkAsNew");

                                Grid grid_MarkAsNew = new Grid();
                                grid_MarkAsNew.Children.Add(MarkAsNew, 0, 0);
                                MarkAsNew_layout.Children.Add(grid_MarkAsNew);
                                grid.Children.Add(MarkAsNew_layout, 0, 0);

                                //Product Name
                                CustomLabelBold Name = new CustomLabelBold
                                {
                                    FontAttributes = FontAttributes.Bold,
                                    FontSize = 12,
                                    Margin = new Thickness(8, 0, 8, 0),
                                    TextColor = Color.Black,
                                    HorizontalOptions = LayoutOptions.Start,
                                    VerticalOptions = LayoutOptions.Start,
                                    LineBreakMode = LineBreakMode.TailTruncation
                                };
                                Name.SetBinding(Label.TextProperty, "Name");
                                grid.Children.Add(Name, 0, 1);

                                //Product Price
                                CustomLabelBold Price_lbl = new CustomLabelBold()
                                {
                                    FontAttributes = FontAttributes.Bold,
                                    FlowDirection = FlowDirection.LeftToRight,
                                    FontSize = 12,
                                    Margin = new Thickness(8, 0, 8, 0),
                                    TextColor = Color.Black,
                                    HorizontalOptions = LayoutOptions.Start,
                                    VerticalOptions = LayoutOptions.Start
                                };
                                Price_lbl.SetBinding(Label.TextProperty, "ProductPrice.Price");
                                grid.Children.Add(Price_lbl, 0, 2);

                                Grid grid_oldPrice = new Grid
                                {
                                    VerticalOptions = LayoutOptions.Start,
                                    HorizontalOptions = LayoutOptions.Start,
                                    Margin = 8
                                };

                                CustomLabelBold OldPrice = new CustomLabelBold
                                {
                                    VerticalOptions = LayoutOptions.Center,
                                    HorizontalOptions = LayoutOptions.StartAndExpand,
                                    FontAttributes = FontAttributes.Bold,
                                    FontSize = 10,
                                    TextColor = Color.Red,
                                    FlowDirection = FlowDirection.LeftToRight,
                                    LineBreakMode = LineBreakMode.TailTruncation
                                };
                                OldPrice.SetBinding(Label.TextProperty, "ProductPrice.OldPrice");
                                OldPrice.SetBinding(Label.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                                grid_oldPrice.Children.Add(OldPrice, 0, 0);

                                BoxView boxView = new BoxView
                                {
                                    Color = Color.Red,
                                    HeightRequest = 1,
                                    HorizontalOptions = LayoutOptions.StartAndExpand,
                                    WidthRequest = 72,
                                    VerticalOptions = LayoutOptions.Center
                                };
                                boxView.SetBinding(BoxView.IsVisibleProperty, "ProductPrice.HideUnitPrice");
                                // Overlaid on the old price in the same cell as a strike-through,
                                // visible under the same HideUnitPrice flag.
                                grid_oldPrice.Children.Add(boxView, 0, 0);
                                grid.Children.Add(grid_oldPrice, 0, 3);

                                Button AddToCartBtn = new Button
                                {
                                    Margin = new Thickness(8, 0, 8, 8),
                                    CornerRadius = 5,
                                    BorderColor = Color.FromHex("#3C8131"),
                                    BackgroundColor = Color.White,
                                    BorderWidth = 1.5,
                                    TextColor = Color.FromHex("#3C8131"),
                                    HeightRequest = 34,
                                    FontSize = 13,
                                    FontAttributes = FontAttributes.Bold,
                                    HorizontalOptions = LayoutOptions.FillAndExpand
                                };
                                AddToCartBtn.SetBinding(Button.CommandProperty,
                                    new Binding
                                    {
                                        Source = viewModel,
                                        Path = nameof(CategoriesProductsViewModel.AddToCartCommand)
                                    });
                                // The product item is passed as the parameter to the view model's
                                // AddToCartCommand.
                                AddToCartBtn.SetBinding(Button.CommandParameterProperty, new Binding("."));

                                AddToCartBtn.SetBinding(Button.TextProperty, "ButtonTitle");
                                grid.Children.Add(AddToCartBtn, 0, 4);

                                frame.Content = grid;

                                var TapGestureRecognizer = new TapGestureRecognizer();
                                TapGestureRecognizer.Tapped += async (s, e) =>
                                {
                                    ItemSelect(s, e);
                                };
                                main.GestureRecognizers.Add(TapGestureRecognizer);

                                return main;
                            });

                            ((StackLayout)StcProductlayout).Children.Add(CategoryText);
                            ((StackLayout)StcProductlayout).Children.Add(LV_Product);
                        }
                    }

            }
            else
            {
                // Reached only on the first call after construction when a category is
                // preselected. It moves index to 1 so that later calls build, and it leaves
                // LastSelectedPage unchanged.
                index++;
            }

            // Closes the loader shown at the start of the method, whether products were built or
            // not.
            UserDialogs.Instance.HideLoading();
        }
    }
}
