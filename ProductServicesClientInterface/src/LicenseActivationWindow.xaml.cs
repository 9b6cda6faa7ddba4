/*
 * Shows the license contracts from a product-list response as products, each with one checkbox per
 * permanent, subscription or rental license, and reports which checkboxes the user changed. A
 * caller constructs the window, sets IncreasedUiSize and HelpFile, calls SetData and shows the
 * dialog. After it closes, the caller calls GetModifiedDataEx. SetData stores each license's
 * activation on this device as its initial check state, and GetModifiedDataEx compares that state
 * with the current one to build activate or deactivate requests. OK warns when a product has more
 * than one checked license, and both OK and Cancel hand focus back to the parent window before
 * setting DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace ProductServices.ClientInterface
{
    public partial class LicenseActivationWindow : Window
    {
        /// <summary>
        /// Native handle of the owning window. IntPtr.Zero means there is no owner, and the window
        /// is then made topmost and shown in the taskbar.
        /// </summary>
        private IntPtr ParentWindow;

        /// <summary>
        /// Filled by SetData with one entry per distinct product id, in the order the ids are first
        /// met across permanents, subscriptions and rentals.
        /// </summary>
        public ObservableCollection<Product> Products { get; set; }

        public string HelpFile { get; set; } // set to null to disable help button

        /// <summary>
        /// Read only in Window_Loaded, so it must be set before the window is shown; the
        /// constructor resets it to false.
        /// </summary>
        public bool IncreasedUiSize { get; set; }

        /// <summary>
        /// Topmost is set before InitializeComponent so that a window with no owner stays above
        /// other windows. The button, label and title texts come from localized resources.
        /// </summary>
        public LicenseActivationWindow(IntPtr parentWindow)
        {
            if (parentWindow == IntPtr.Zero)
                Topmost = true;

            InitializeComponent();

            Products = new ObservableCollection<Product>();
            ParentWindow = parentWindow;

            btnCancel.Content = ProductServices.ClientInterfaceEx.Resources.ButtonCancel;
            btnHelp.Content = ProductServices.ClientInterfaceEx.Resources.ButtonHelp;

            Title = ProductServices.ClientInterfaceEx.Resources.TitleFixedLicenseActivation;
            lblInstructions.Content = ProductServices.ClientInterfaceEx.Resources.SelectProductsToBeActivated;

            IncreasedUiSize = false;
        }

        /// <summary>
        /// Runs once the visual tree exists, which IncreaseUiSize needs because it walks the tree
        /// view's child elements. A window with a parent handle is attached to that parent instead
        /// of appearing in the taskbar.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (HelpFile == null)
                btnHelp.IsEnabled = false;
            if (IncreasedUiSize)
                IncreaseUiSize();
            if (ParentWindow != IntPtr.Zero)
                ProductServiceWindowUtils.SetParentWindow(this, ParentWindow);
            else
                ShowInTaskbar = true;
        }

        /// <summary>
        /// Builds Products in two passes. The first pass collects distinct product ids with the
        /// first name seen for each. The second pass scans all three license lists for entries
        /// matching each id. For example, a product with one permanent and two rentals yields one
        /// Product with three LicenseData items, permanents first. Any exception is shown in a
        /// message box, and the products added before it stay in place.
        /// </summary>
        public void SetData(GetProductListResponse products)
        {
            try
            {
                // Each entry pairs a product id with its name. The Exists check keeps only the
                // first name seen for an id.
                List<Tuple<int, string>> productIds = new List<Tuple<int, string>>();
                foreach (FixedLicensePermanent item in products.Permanents)
                    if(!productIds.Exists(x => x.Item1 == item.BaseData.ProductId))
                        productIds.Add(new Tuple<int, string>(item.BaseData.ProductId, item.BaseData.ProductName));

                foreach (var item in products.Subscriptions)
                    if (!productIds.Exists(x => x.Item1 == item.BaseData.ProductId))
                        productIds.Add(new Tuple<int, string>(item.BaseData.ProductId, item.BaseData.ProductName));

                foreach (FixedLicenseRental item in products.Rentals)
                    if (!productIds.Exists(x => x.Item1 == item.BaseData.ProductId))
                        productIds.Add(new Tuple<int, string>(item.BaseData.ProductId, item.BaseData.ProductName));

                foreach (Tuple<int, string> item in productIds)
                {
                    List<LicenseData> licensesData = new List<LicenseData>(); // license data assigned to this product

                    Product product = new Product()
                    {
                        Name = item.Item2,
                        Data = licensesData
                    };

                    foreach (FixedLicensePermanent permanent in products.Permanents)
                    {
                        if (permanent.BaseData.ProductId == item.Item1)
                        {
                            bool isChecked = false;
                            // A license can be toggled when it is already active here or when a
                            // copy is still free. For example, with 0 of 3 available and not
                            // activated here, its checkbox is disabled.
                            if (permanent.BaseData.IsActivatedToThisDevice || permanent.BaseData.CountAvailable > 0)
                                isChecked = true;
                            // The checkbox starts checked only when the license is activated on
                            // this device, and that is kept as the initial check state; isChecked
                            // is passed as the enabled flag. So nothing counts as a change until
                            // the user toggles a checkbox.
                            LicenseData data = new LicenseData(permanent.BaseData.IsActivatedToThisDevice, $"{ProductServices.ClientInterfaceEx.Resources.Permanent} ({permanent.BaseData.CountAvailable} {ProductServices.ClientInterfaceEx.Resources.AvailableOfTotal} {permanent.BaseData.CountTotal} {ProductServices.ClientInterfaceEx.Resources.Licenses})", isChecked, permanent.BaseData.LicenseContractDataId, permanent.BaseData.ProductId, permanent.BaseData.Span, permanent.BaseData.Version);
                            licensesData.Add(data);
                        }
                    }

                    // Subscriptions follow the same enabling rule and initial check state as
                    // permanents.
                    foreach (FixedLicenseSubscription subscription in products.Subscriptions)
                    {
                        if (subscription.BaseData.ProductId == item.Item1)
                        {
                            bool isChecked = false;
                            if (subscription.BaseData.IsActivatedToThisDevice || subscription.BaseData.CountAvailable > 0)
                                isChecked = true;
                            LicenseData data = new LicenseData(subscription.BaseData.IsActivatedToThisDevice, $"{ProductServices.ClientInterfaceEx.Resources.Subscription} ({subscription.BaseData.CountAvailable} {ProductServices.ClientInterfaceEx.Resources.AvailableOfTotal} {subscription.BaseData.CountTotal} {ProductServices.ClientInterfaceEx.Resources.Licenses})", isChecked, subscription.BaseData.LicenseContractDataId, subscription.BaseData.ProductId, subscription.BaseData.Span, subscription.BaseData.Version);
                            licensesData.Add(data);
                        }
                    }

                    foreach (FixedLicenseRental rental in products.Rentals)
                    {
                        if (rental.BaseData.ProductId == item.Item1)
                        {
                            bool isChecked = false;
                            if (rental.BaseData.IsActivatedToThisDevice || rental.BaseData.CountAvailable > 0)
                                isChecked = true;
                            bool isActivatedToThisDevice = rental.BaseData.IsActivatedToThisDevice;
                            // The expiry date is always written as day, month and year separated
                            // by dots, whatever the current culture's date pattern is.
                            LicenseData data = new LicenseData(isActivatedToThisDevice, $"{ProductServices.ClientInterfaceEx.Resources.Rental}, {ProductServices.ClientInterfaceEx.Resources.Expires} {rental.Expires.ToString("dd.MM.yyyy")} ({rental.BaseData.CountAvailable} {ProductServices.ClientInterfaceEx.Resources.AvailableOfTotal} {rental.BaseData.CountTotal} {ProductServices.ClientInterfaceEx.Resources.Licenses})", isChecked, rental.BaseData.LicenseContractDataId, rental.BaseData.ProductId, rental.BaseData.Span, rental.BaseData.Version);
                            licensesData.Add(data);
                        }
                    }

                    Products.Add(product);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ProductServices.ClientInterfaceEx.Resources.FailedToProcessInputData}: {ex.Message}", ProductServices.ClientInterfaceEx.Resources.TitleError);
            }
        }

        /// <summary>
        /// Returns one request for each license whose checkbox differs from its initial state.
        /// Activate is true for a newly checked license and false for an unchecked license that was
        /// active here. When allowDeactivation is false, deactivations are dropped, so unchecking
        /// an active license has no effect. Returns an empty list when nothing changed, and null
        /// only after an exception has been shown in a message box.
        /// </summary>
        public List<ActivateDeactivateData>? GetModifiedDataEx(bool allowDeactivation)
        {
            try
            {
                List<ActivateDeactivateData> list = new List<ActivateDeactivateData>();

                foreach (Product product in Products)
                    foreach (LicenseData data in product.Data)
                        if (data.InitialCheckStatus != data.Checked)
                        {
                            ActivateDeactivateData data2 = new ActivateDeactivateData()
                            {
                                Activate = data.Checked,
                                LicenseContractDataId = data.LicenseContractDataId,
                                ProductId = data.ProductId,
                                Span = data.Span,
                                Version = data.Version
                            };
                            if (allowDeactivation || data2.Activate == true)
                                list.Add(data2);
                        }

                return list;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ProductServices.ClientInterfaceEx.Resources.FailedToProcessModifiedData}: {ex.Message}", ProductServices.ClientInterfaceEx.Resources.TitleError);
            }
            return null;
        }

        /// <summary>
        /// The duplicate check runs without its own message and is followed by a Yes/No prompt.
        /// Answering No closes the dialog with a false result instead of returning to the
        /// selection, while Yes continues like a normal OK.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Check that user has not selected licenses for a product if an other product already has a selected license
            if (HasDuplicateSelections(false))
                if(MessageBox.Show(ProductServices.ClientInterfaceEx.Resources.DuplicateLicenseSelectionFound, ProductServices.ClientInterfaceEx.Resources.TitleWarnDuplicateLicense, MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    DialogResult = false;
                    return;
                }

            // Focus goes back to the parent before DialogResult closes the dialog.
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
            DialogResult = true;
        }

        /// <summary>
        /// Returns true at the first product with two or more checked licenses, so at most one
        /// message is shown. A product with no checked license never counts as a duplicate.
        /// </summary>
        private bool HasDuplicateSelections(bool showMessage=false)
        {
            foreach (Product product in Products)
            {
                int numChecked = 0;
                foreach (LicenseData data in product.Data)
                    if(data.Checked == true)
                        numChecked++;               
                if(numChecked > 1)
                {
                    if(showMessage)
                        MessageBox.Show($"{ProductServices.ClientInterfaceEx.Resources.MoreThanOneLicenseForProductIsSelected}: '{product.Name}'.");
                    return true;
                }
            }
            return false;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
            DialogResult = false;
        }

        /// <summary>
        /// A missing help file and a failed process start both end in the same message box. The
        /// thrown exception only routes the null case into the catch.
        /// </summary>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (HelpFile != null)
                    Process.Start(new ProcessStartInfo(HelpFile) { UseShellExecute = true });
                else
                    throw new Exception();
            }
            catch
            {
                MessageBox.Show(ProductServices.ClientInterfaceEx.Resources.HelpNotAvailable, ProductServices.ClientInterfaceEx.Resources.TitleError);
            }
        }

        /// <summary>
        /// Enlarges the instruction label's font by 1.2 through a new style based on the window's
        /// style, then resizes the tree view's content.
        /// </summary>
        private void IncreaseUiSize()
        {
            Style labelStyle = new Style(typeof(Label), this.Style);
            labelStyle.Setters.Add(new Setter(Label.FontSizeProperty, this.FontSize * 1.2));
            lblInstructions.Style = labelStyle;

            RecursiveIncreaseTreeViewSize(treeView);
        }

        /// <summary>
        /// Walks the visual tree depth first. It changes only elements whose exact type is
        /// StackPanel or CheckBox, so subclasses are not matched. Stack panels get a font size 1.2
        /// times the window's. Check boxes keep the window's font size but get a 1.2 layout scale,
        /// so their text also ends up 1.2 times as large.
        /// </summary>
        private void RecursiveIncreaseTreeViewSize(Visual visual)
        {
            // Only children already present in the visual tree are visited, so elements created
            // after this walk keep their normal size.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual? childVisual = (Visual)VisualTreeHelper.GetChild(visual, i);
                if (childVisual != null && childVisual is UIElement)
                {
                    UIElement element = childVisual as UIElement;

                    if (element.GetType() == typeof(StackPanel))
                    {
                        StackPanel panel = element as StackPanel;
                        Style style = new Style(typeof(StackPanel));
                        style.Setters.Add(new Setter(TextElement.FontSizeProperty, this.FontSize * 1.2));
                        panel.Style = style;
                    }

                    if (element.GetType() == typeof(CheckBox))
                    {
                        CheckBox checkBox = (CheckBox)element;
                        checkBox.LayoutTransform = new ScaleTransform(1.2, 1.2);

                        Style style = new Style(typeof(Control));
                        style.Setters.Add(new Setter(CheckBox.FontSizeProperty, this.FontSize * 1));
                        checkBox.Style = style;
                    }

                    RecursiveIncreaseTreeViewSize(childVisual);
                }
            }
        }
    }
}
