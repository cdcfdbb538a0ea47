/*
 * Drives the shop app's account features through its screens against a local ShopServer, one xUnit
 * test per job: guest keys at first start and after logout, registration and login by texted code,
 * password reset and change, profile edits, account deletion, addresses, the default delivery
 * address, the language switch and the account menu. Each test starts a fresh server and a Phone
 * bound to it, then taps and types by the labels from strings.get and waits for page types. The
 * private helpers chain these steps: OpenLogin leads into Register, BackTo and OpenAccount move
 * between home and the account page, and Alerted confirms and closes each expected alert before
 * the next step.
 */
using Acr.UserDialogs;
using Stubs.Android;
using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace WelveTia.Tests
{
    /// <summary>
    /// The guest, registration, login, account, address and language jobs, from the launcher start
    /// through the screen against the shop's server stand-in.
    /// </summary>
    public class AccountJobsTests
    {
        /// <summary>
        /// Number of the customer the server already knows: asking it for a code opens
        /// LoginConfirmPage, while an unknown number gets RegistrationConfirmPage.
        /// </summary>
        const string Demo = "01000000001";

        /// <summary>Waits for the alert saying that text, then closes it.</summary>
        static void Alerted(Phone phone, string text)
        {
            // Matches on a substring of any open alert, so a longer message that contains the text
            // also passes.
            phone.WaitFor(() => UserDialogs.Open.Any(d => d.Kind == UserDialogKind.Alert && d.Message.Contains(text)));
            // Closes the newest alert by its own OK label, which is not always the alert that
            // matched above when several are open.
            phone.Screen.Answer(UserDialogs.Open.Last(d => d.Kind == UserDialogKind.Alert).OkText);
        }

        /// <summary>My profile on the home page, as a guest: the login page.</summary>
        static void OpenLogin(Phone phone)
        {
            // After start the app may still be loading, or may already show the login page; both
            // count as ready.
            phone.WaitFor(() => phone.Page is HomePage || phone.Page is LoginPage);
            // Already on the login page: tapping My profile from here would go elsewhere, so
            // return.
            if (phone.Page is LoginPage) return;
            phone.Screen.Tap(strings.get("MyProfile"));
            phone.WaitFor<LoginPage>();
        }

        /// <summary>
        /// Taps My profile and returns the account page once it shows; the caller must already be
        /// logged in and on a page with that tab, or a guest lands on LoginPage instead.
        /// </summary>
        static MyAccountPage OpenAccount(Phone phone)
        {
            phone.Screen.Tap(strings.get("MyProfile"));
            return phone.WaitFor<MyAccountPage>();
        }

        /// <summary>
        /// Blocks on the async read so assertions can compare the stored value directly; the keys
        /// read here are CustomerGuid, PrivateKey, LoggedIn and LanguageId.
        /// </summary>
        static string Stored(string key) => SecureStorage.GetAsync(key).Result;

        /// <summary>The phone's back button until a page of that type shows.</summary>
        static void BackTo<T>(Phone phone) where T : Page
        {
            // At most 10 presses, so a page that never appears cannot loop forever; the WaitFor
            // that follows still waits for it.
            for (int i = 0; i < 10 && !(phone.Page is T); i++) phone.Screen.Back();
            phone.WaitFor<T>();
        }

        /// <summary>Registers a new phone number through the login page and completes its profile.</summary>
        static void Register(Phone phone, string number, string first, string last)
        {
            // The number must be unknown to the server, or the confirm page is LoginConfirmPage
            // and the wait for RegistrationConfirmPage below never ends.
            OpenLogin(phone);
            phone.Screen.Type(strings.get("Mobile"), number);
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor<RegistrationConfirmPage>();
            // The code is read from what the server texted to that number, so the test never
            // hard-codes it.
            phone.TypeCode(Phone.TextedCode(number));
            phone.Screen.Tap(strings.get("Login"));
            phone.WaitFor<RegisterPage>();
            phone.Screen.Type("nameEntry", first);
            phone.Screen.Type("LastName", last);
            // The " #2" suffix picks the second control showing the sign-up text, the button
            // rather than the page title.
            phone.Screen.Tap(strings.get("SIGNUP") + " #2");
            // A completed profile lands on the map page, which the callers leave with BackTo.
            phone.WaitFor<MapPage>();
        }

        [Fact]
        public void AGuestGetsKeysAtFirstStartNewOnesAfterLogoutAndKeepsThemOnRestart()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();
            // A guest's home page already shows the add-address prompt, so the guest start reached
            // the server.
            Assert.Contains("[" + strings.get("AddNewAddress") + "]", phone.Screen.Text());
            var guest = Stored("CustomerGuid");
            Assert.False(string.IsNullOrEmpty(guest));
            Assert.False(string.IsNullOrEmpty(Stored("PrivateKey")));

            // Remembered before logout so the new guest id can be checked against both the first
            // guest and the customer.
            phone.LogIn();
            var customer = Stored("CustomerGuid");
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("Logout"));
            // Both are needed: the flag turns false before the home page is rebuilt.
            phone.WaitFor(() => !WebApiServices.loggedIn && phone.Page is HomePage);

            var newGuest = Stored("CustomerGuid");
            // The new guest id must differ from the empty string, the first guest and the
            // logged-in customer.
            Assert.DoesNotContain(newGuest, new[] { "", guest, customer });
            Assert.Equal("false", Stored("LoggedIn"));
            // The new guest's requests are signed: the home page fills from the server again.
            Assert.Contains("[slider-1.png]", phone.Screen.Text());
            // Still a guest after logout: My profile leads to login again.
            phone.Screen.Tap(strings.get("MyProfile"));
            phone.WaitFor<LoginPage>();
            Assert.Empty(phone.Errors);

            // Started again, the phone keeps the guest the server knows.
            Launcher.Start(server.Url).Settle();
            // A new launch against the same server must reuse the stored guest instead of asking
            // for new keys.
            Assert.Equal(newGuest, Stored("CustomerGuid"));
        }

        [Fact]
        public void ANewPhoneIsRegisteredWithTheTextedCodeAndItsProfileCompleted()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            OpenLogin(phone);
            phone.Screen.Type(strings.get("Mobile"), "01000000076");
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor<RegistrationConfirmPage>();
            var code = Phone.TextedCode("01000000076");
            // Whichever of 0000 and 1111 differs from the texted code, so this code is always
            // wrong.
            phone.TypeCode(code == "0000" ? "1111" : "0000");
            phone.Screen.Tap(strings.get("Login"));
            Alerted(phone, strings.get("Thecodeisincorrect"));
            Assert.False(WebApiServices.loggedIn);

            phone.TypeCode(code);
            phone.Screen.Tap(strings.get("Login"));
            phone.WaitFor<RegisterPage>();
            // Logged in as soon as the code is right, before the profile is filled in.
            Assert.True(WebApiServices.loggedIn);
            // Saving with empty names must show both prompts and stay on the page.
            phone.Screen.Tap(strings.get("SIGNUP") + " #2");
            Assert.Contains(strings.get("EnterFirstName"), phone.Screen.Text());
            Assert.Contains(strings.get("EnterLastName"), phone.Screen.Text());
            phone.Screen.Type("nameEntry", "Mona");
            phone.Screen.Type("LastName", "Adel");
            phone.Screen.Type("birthDatePicker", "1991-04-02");
            phone.Screen.Tap(strings.get("SIGNUP") + " #2");
            phone.WaitFor<MapPage>();

            BackTo<HomePage>(phone);
            OpenAccount(phone);
            Assert.Contains("[Mona Adel]", phone.Screen.Text());
            phone.Screen.Tap(strings.get("EditMyInfo"));
            var info = phone.WaitFor<EditMyInfoPage>();
            // The e-mail comes back derived from the number, and the wait gives the page time to
            // load it.
            phone.WaitFor(() => phone.Screen.Text().Contains("01000000076@mail.com"));
            // The typed text 1991-04-02 must arrive in the picker as 2 April 1991, so the server
            // kept the date.
            Assert.Equal(new DateTime(1991, 4, 2), info.FindByName<DatePicker>("birthDatePicker").Date);
        }

        [Fact]
        public void LoggingInTakesTheTextedCodeAndRefusesAnother()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            OpenLogin(phone);
            phone.Screen.Type(strings.get("Mobile"), Demo);
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor<LoginConfirmPage>();
            var code = Phone.TextedCode(Demo);
            phone.TypeCode(code == "0000" ? "1111" : "0000");
            phone.Screen.Tap(strings.get("Login"));
            // Matched by its literal English text, not through a strings key.
            Alerted(phone, "The code is incorrect");
            Assert.False(WebApiServices.loggedIn);

            phone.TypeCode(code);
            phone.Screen.Tap(strings.get("Login"));
            // Logging in an existing number returns straight to home, with no profile step.
            phone.WaitFor(() => WebApiServices.loggedIn && phone.Page is HomePage);
            OpenAccount(phone);
            Assert.Contains("[Demo Customer]", phone.Screen.Text());
            Assert.Contains("[" + strings.get("Logout") + "]", phone.Screen.Text());
        }

        [Fact]
        public void AForgottenPasswordIsResetWithTheTextedCode()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            OpenLogin(phone);
            phone.Screen.Tap(strings.get("Forgotpassword"));
            phone.WaitFor<PasswordRecovery>();
            // An unknown number is refused before any code is sent.
            phone.Screen.Type("userNameEntry", "01000000099");
            phone.Screen.Tap(strings.get("RestPassword"));
            Alerted(phone, strings.get("Pleaseverifythenumber"));

            phone.Screen.Type("userNameEntry", Demo);
            phone.Screen.Tap(strings.get("RestPassword"));
            phone.WaitFor<ForgotpasswordPage>();
            phone.Screen.Type("CustomerCodeEntry", Phone.TextedCode(Demo));
            phone.Screen.Type("newpasswordEntry", "secret2");
            phone.Screen.Type("PasswordConfirmEntry", "secret2");
            phone.Screen.Tap(strings.get("ChangePassword"));
            phone.WaitFor<LoginPage>();
            // The success alert shows on the login page the reset returns to.
            Alerted(phone, strings.get("passwordchangesuccess"));

            // The new password is the account's: changing it again takes it as the old one.
            phone.LogIn();
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("ChangePassword"));
            phone.WaitFor<ChangePasswordPage>();
            // The old password typed here is the one just set by the reset, so passing proves the
            // reset reached the account.
            phone.Screen.Type("OldPasswordEntry", "secret2");
            phone.Screen.Type("PasswordEntry", "secret3");
            phone.Screen.Type("PasswordConfirmEntry", "secret3");
            // The " #2" suffix picks the page's button, since the first control with that text is
            // the account menu item.
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            phone.WaitFor<MyAccountPage>();
            Alerted(phone, strings.get("passwordchangesuccess"));
        }

        [Fact]
        public void ChangingThePasswordNeedsTheOldOne()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("ChangePassword"));
            phone.WaitFor<ChangePasswordPage>();
            // A wrong old password is refused by the server; the page stays so the fields can be
            // retyped.
            phone.Screen.Type("OldPasswordEntry", "wrong1");
            phone.Screen.Type("PasswordEntry", "secret9");
            phone.Screen.Type("PasswordConfirmEntry", "secret9");
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            Alerted(phone, "Old password doesn't match");
            Assert.IsType<ChangePasswordPage>(phone.Page);

            // secret1 is the password the logged-in account has here; the new pair typed above
            // stays in its fields.
            phone.Screen.Type("OldPasswordEntry", "secret1");
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            phone.WaitFor<MyAccountPage>();
            Alerted(phone, strings.get("passwordchangesuccess"));
        }

        [Fact]
        public void MyInfoIsEditedAndAnEmailOfAnotherCustomerRefused()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            Register(phone, "01000000078", "Sara", "Nabil");
            BackTo<HomePage>(phone);
            OpenAccount(phone);
            Assert.Contains("[Sara Nabil]", phone.Screen.Text());
            // The registered number shows on the account page as the user's number.
            Assert.Contains("[01000000078]", phone.Screen.Text());

            phone.Screen.Tap(strings.get("EditMyInfo"));
            phone.WaitFor(() => phone.Screen.Text().Contains("01000000078@mail.com"));
            // This address belongs to another customer, so the save is refused.
            phone.Screen.Type("emailEntry", "demo@example.com");
            phone.Screen.Tap(strings.get("save"));
            Alerted(phone, strings.get("emailused"));
            // No first name, an e-mail without a domain: nothing is sent.
            phone.Screen.Type("nameEntry", "");
            phone.Screen.Type("emailEntry", "salma@");
            phone.Screen.Tap(strings.get("save"));
            Assert.IsType<EditMyInfoPage>(phone.Page);
            // Checks made on the page itself block the save without any alert.
            Assert.Empty(UserDialogs.Open.Where(d => d.Kind == UserDialogKind.Alert));

            phone.Screen.Type("nameEntry", "Salma");
            phone.Screen.Type("emailEntry", "salma@example.com");
            phone.Screen.Tap(strings.get("save"));
            // Only the first name changed, so the last name from registration stays.
            phone.WaitFor(() => phone.Page is MyAccountPage && phone.Screen.Text().Contains("[Salma Nabil]"));
            phone.Screen.Tap(strings.get("EditMyInfo"));
            phone.WaitFor(() => phone.Screen.Text().Contains("salma@example.com"));
        }

        [Fact]
        public void DeletingTheAccountLeavesAGuestAndTheNumberUnknown()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            var customer = Stored("CustomerGuid");
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("deleteaccount"));
            // Confirms the deletion dialog.
            phone.Screen.Answer(strings.get("Yes"));
            phone.WaitFor(() => !WebApiServices.loggedIn && phone.Page is HomePage);
            // A new guest id replaces the deleted customer's.
            Assert.NotEqual(customer, Stored("CustomerGuid"));

            // The number is no customer's now: asking for a login code starts a registration.
            OpenLogin(phone);
            phone.Screen.Type(strings.get("Mobile"), Demo);
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor<RegistrationConfirmPage>();
        }

        [Fact]
        public void AddressesAreListedAddedWithTheMapsPositionEditedAndDeleted()
        {
            using var server = new ShopServer();
            // Sets the position the map page reports; the finally clears it so later tests in the
            // same process start without it.
            Environment.SetEnvironmentVariable("WELVETIA_DEVICE_LOCATION", "30.0444,31.2357");
            try
            {
                using var phone = new Phone(server);
                phone.LogIn();
                OpenAccount(phone);
                phone.Screen.Tap(strings.get("MyAddress"));
                // The seeded address lists first, which makes the new one the second entry below.
                phone.WaitFor(() => phone.Page is MyInformation && phone.Screen.Text().Contains("12 Nile Street"));

                phone.Screen.Tap(strings.get("addaddre"));
                phone.WaitFor<MapPage>();
                phone.Screen.Type(strings.get("MyAddress"), "5 Tahrir Sq");
                phone.Screen.Tap(strings.get("next"));
                phone.WaitFor<AddEditAddressPage>();
                // The add page opens with Egypt's states and Cairo chosen, and carries the street
                // typed on the map.
                phone.WaitFor(() => phone.Screen.Text().Contains("statePicker: Cairo v {Cairo | Giza | Alexandria}"));
                Assert.Contains("address1Entry: \"5 Tahrir Sq\"", phone.Screen.Text());
                phone.Screen.Type("countryPicker", "Saudi Arabia");
                // Changing the country reloads the state list with that country's states.
                Assert.Contains("{Riyadh | Jeddah}", phone.Screen.Text());
                phone.Screen.Type("statePicker", "Jeddah");
                phone.Screen.Type("address3Entry", "Jeddah");
                phone.Screen.Type("address2Entry", "7");
                phone.Screen.Type("floorEntry", "2");
                phone.Screen.Tap(strings.get("AddAddress"));
                phone.WaitFor(() => phone.Page is MyInformation && phone.Screen.Text().Contains("5 Tahrir Sq"));
                // Listed as street | state | city | country.
                Assert.Contains("5 Tahrir Sq | Jeddah | Jeddah | Saudi Arabia", phone.Screen.Text());
                var added = MyInformation.viewModel.CustomerAddressModel.Addresses.Single(a => a.Address1 == "5 Tahrir Sq");
                // The saved address keeps the map's coordinates as text and turns floor 2 into the
                // second address line " Floor 2".
                Assert.Equal(("30.0444", "31.2357", " Floor 2"), (added.Latitude, added.Longitude, added.Address2));

                // The second Edit belongs to the address just added, since the seeded one lists
                // first.
                phone.Screen.Tap(strings.get("Edit") + " #2");
                phone.WaitFor<MapPage>();
                phone.Screen.Type(strings.get("MyAddress"), "9 Corniche Rd");
                phone.Screen.Tap(strings.get("next"));
                phone.WaitFor<AddEditAddressPage>();
                phone.Screen.Type("statePicker", "Giza");
                phone.Screen.Type("address3Entry", "Giza");
                phone.Screen.Tap(strings.get("save"));
                phone.WaitFor(() => phone.Page is MyInformation && phone.Screen.Text().Contains("9 Corniche Rd"));
                // The edited address replaces the old one rather than adding a second, and its
                // country is Egypt.
                Assert.Contains("9 Corniche Rd | Giza | Giza | Egypt", phone.Screen.Text());
                Assert.DoesNotContain("5 Tahrir Sq", phone.Screen.Text());

                // Deletes the second address again, leaving only the seeded one.
                phone.Screen.Tap(strings.get("Delete") + " #2");
                phone.WaitFor(() => !phone.Screen.Text().Contains("9 Corniche Rd"));
                Assert.Contains("12 Nile Street", phone.Screen.Text());
            }
            finally { Environment.SetEnvironmentVariable("WELVETIA_DEVICE_LOCATION", null); }
        }

        [Fact]
        public void TheDeliveryAddressChosenOnHomeBecomesTheDefault()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            phone.WaitFor(() => phone.Screen.Text().Contains(strings.get("shippingaddress")));
            // The home page shows the current delivery address's second line, 3 for the seeded
            // address.
            Assert.Contains("[3]", phone.Screen.Text());

            // The address list opened from home adds one through the map page.
            phone.Screen.Tap("3");
            phone.WaitFor<MyAddressPopupPage>();
            phone.Screen.Tap(strings.get("AddNewAddress"));
            phone.WaitFor<MapPage>();
            phone.Screen.Type(strings.get("MyAddress"), "5 Tahrir Sq");
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor(() => phone.Screen.Text().Contains("statePicker: Cairo"));
            phone.Screen.Type("statePicker", "Giza");
            phone.Screen.Type("address3Entry", "Giza");
            phone.Screen.Type("address2Entry", "8");
            phone.Screen.Tap(strings.get("AddAddress"));
            phone.WaitFor(() => phone.Page is MyInformation && phone.Screen.Text().Contains("5 Tahrir Sq"));
            BackTo<HomePage>(phone);
            // Adding an address from here does not make it the default: home still shows 3.
            Assert.Contains("[3]", phone.Screen.Text());

            phone.Screen.Tap("3");
            phone.WaitFor<MyAddressPopupPage>();
            phone.Screen.Tap("5 Tahrir Sq");
            // Choosing the new address on home switches the shown line to its 8.
            phone.WaitFor(() => phone.Page is HomePage && phone.Screen.Text().Contains("[8]"));
            // The server keeps the choice: the home page built again shows it.
            OpenAccount(phone);
            // Going home through the account page rebuilds home, so the 8 has to come from the
            // server.
            phone.Screen.Tap("Home");
            phone.WaitFor(() => phone.Page is HomePage && phone.Screen.Text().Contains("[8]"));
        }

        [Fact]
        public void ChangingTheLanguageRebuildsTheShellAndTellsTheServer()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            // The logged-in demo starts in the right-to-left language.
            Assert.Equal(FlowDirection.RightToLeft, Application.Current.MainPage.FlowDirection);
            // Kept by reference: the switch must replace MainPage with a new shell.
            var shell = Application.Current.MainPage;
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("Language"));
            phone.Screen.Answer(strings.get("English"));
            phone.WaitFor(() => Application.Current.MainPage != shell && phone.Page is HomePage);
            // Product names come from the server in the new language.
            phone.WaitFor(() => phone.Screen.Text().Contains("Bananas 1 kg"));
            Assert.Contains("[Top products]", phone.Screen.Text());     // the app's own texts too
            Assert.Equal(FlowDirection.LeftToRight, Application.Current.MainPage.FlowDirection);
            // English is stored as language id 1 and Arabic as 2.
            Assert.Equal("1", Stored("LanguageId"));

            shell = Application.Current.MainPage;
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("Language"));
            phone.Screen.Answer(strings.get("Arabic"));
            phone.WaitFor(() => Application.Current.MainPage != shell && phone.Page is HomePage);
            phone.WaitFor(() => phone.Screen.Text().Contains("موز 1 كجم"));
            Assert.Contains("[أفضل المنتجات]", phone.Screen.Text());
            Assert.Equal(FlowDirection.RightToLeft, Application.Current.MainPage.FlowDirection);
            Assert.Equal("2", Stored("LanguageId"));
        }

        [Fact]
        public void TheAccountMenuOpensItsPagesAndSendsAGuestToLogin()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();
            // As a guest, Cart leads to login.
            phone.Screen.Tap(strings.get("Cart"));
            phone.WaitFor<LoginPage>();
            // The login page's back control leads to the account page, which shows a sign-in entry
            // to a guest.
            phone.Screen.Tap("backSearch");
            phone.WaitFor<MyAccountPage>();
            phone.Screen.Tap(strings.get("SIGNIN"));
            phone.WaitFor<LoginPage>();

            phone.LogIn();
            OpenAccount(phone);
            // Each pair is a menu label key and the page type name it must open; pages are matched
            // by name only, and BackTo returns to the menu after each.
            var pages = new[]
            {
                ("Wishlist", "WishlistPage"), ("RewardPoints", "RewardNewPage"), ("Wallet", "WalletNewPage"),
                ("ReturnRequests", "ReturnRequestsPage"), ("faq", "Faq"), ("ContactUS", "ContactUsPage"),
                ("PrivacyPolicy", "PrivacyPolicy"), ("myorders", "OrdersPage"), ("MyInformations", "AddressesPage"),
            };
            foreach (var (key, page) in pages)
            {
                phone.Screen.Tap(strings.get(key));
                phone.WaitFor(() => phone.Page.GetType().Name == page);
                BackTo<MyAccountPage>(phone);
            }
            phone.Screen.Tap(strings.get("support"));
            // Support opens an outside link, which the screen text reports as an opened line.
            Assert.Contains("-- opened https://api.whatsapp.com/send/?phone=15550100000", phone.Screen.Text());
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void ThePhoneNumberIsCheckedBeforeACodeIsAsked()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            OpenLogin(phone);
            // Counting texts before and after proves no code was sent for a refused number.
            int sent = Sms.Outbox.Count;
            phone.Screen.Tap(strings.get("next"));
            Alerted(phone, strings.get("EnterUserName"));
            // Ten digits: refused as malformed.
            phone.Screen.Type(strings.get("Mobile"), "0100000001");
            phone.Screen.Tap(strings.get("next"));
            Alerted(phone, strings.get("phoneNumberformat"));
            // Eleven digits with the wrong prefix: refused as well.
            phone.Screen.Type(strings.get("Mobile"), "02000000001");
            phone.Screen.Tap(strings.get("next"));
            Alerted(phone, strings.get("phoneNumberformat"));
            Assert.IsType<LoginPage>(phone.Page);
            Assert.Equal(sent, Sms.Outbox.Count);
        }

        [Fact]
        public void ANewPasswordIsCheckedBeforeTheServerIsAsked()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("ChangePassword"));
            var page = phone.WaitFor<ChangePasswordPage>();
            phone.Screen.Type("PasswordEntry", "secret9");
            phone.Screen.Type("PasswordConfirmEntry", "secret9");
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            // With no old password the page stops without an alert or a server call and keeps the
            // same page instance.
            Assert.Empty(UserDialogs.Open.Where(d => d.Kind == UserDialogKind.Alert));
            Assert.Same(page, phone.Page);

            phone.Screen.Type("OldPasswordEntry", "secret1");
            // Too short: the length check runs before the match check.
            phone.Screen.Type("PasswordEntry", "abc");
            phone.Screen.Type("PasswordConfirmEntry", "abc");
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            Alerted(phone, strings.get("PasswordLength"));
            phone.Screen.Type("PasswordEntry", "secret9");
            // Long enough but the two fields differ.
            phone.Screen.Type("PasswordConfirmEntry", "secret8");
            phone.Screen.Tap(strings.get("ChangePassword") + " #2");
            Alerted(phone, strings.get("passwordnotmactch"));
            Assert.Same(page, phone.Page);
        }

        [Fact]
        public void AResetNeedsTheTextedCodeAndAValidPassword()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            OpenLogin(phone);
            phone.Screen.Tap(strings.get("Forgotpassword"));
            phone.WaitFor<PasswordRecovery>();
            phone.Screen.Type("userNameEntry", Demo);
            phone.Screen.Tap(strings.get("RestPassword"));
            var page = phone.WaitFor<ForgotpasswordPage>();
            var code = Phone.TextedCode(Demo);

            phone.Screen.Type("newpasswordEntry", "secret2");
            phone.Screen.Type("PasswordConfirmEntry", "secret2");
            phone.Screen.Tap(strings.get("ChangePassword"));
            // Checks run in the order code present, length, match, then the code's value, each
            // shown by one alert.
            Alerted(phone, strings.get("EnterCustomerCode"));
            phone.Screen.Type("CustomerCodeEntry", code);
            phone.Screen.Type("newpasswordEntry", "abc");
            phone.Screen.Type("PasswordConfirmEntry", "abc");
            phone.Screen.Tap(strings.get("ChangePassword"));
            Alerted(phone, strings.get("PasswordLength"));
            // The confirmation still holds abc, so the match check fails next.
            phone.Screen.Type("newpasswordEntry", "secret2");
            phone.Screen.Tap(strings.get("ChangePassword"));
            Alerted(phone, strings.get("passwordnotmactch"));
            // Everything else now passes, so only the server's code check can refuse.
            phone.Screen.Type("CustomerCodeEntry", code == "0000" ? "1111" : "0000");
            phone.Screen.Type("PasswordConfirmEntry", "secret2");
            phone.Screen.Tap(strings.get("ChangePassword"));
            Alerted(phone, strings.get("Pleaseenterthecorrectcode"));
            Assert.Same(page, phone.Page);
        }

        [Fact]
        public void AnAddressIsCheckedThenSavedWithOrWithoutTheMapsText()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.LogIn();
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("MyAddress"));
            phone.WaitFor<MyInformation>();
            phone.Screen.Tap(strings.get("addaddre"));
            phone.WaitFor<MapPage>();
            phone.Screen.Type(strings.get("MyAddress"), "5 Tahrir Sq");
            phone.Screen.Tap(strings.get("next"));
            phone.WaitFor(() => phone.Screen.Text().Contains("statePicker: Cairo"));
            phone.Screen.Type("countryPicker", "Saudi Arabia");
            // Switching the country leaves no state chosen, and the city is emptied here.
            phone.Screen.Type("address3Entry", "");
            phone.Screen.Tap(strings.get("AddAddress"));
            // No state of the country's several, no city, no phone: each is marked.
            Assert.Equal(3, phone.Screen.Text().Split(strings.get("fillallinfo")).Length - 1);
            Assert.IsType<AddEditAddressPage>(phone.Page);

            // Opened from My information, without the map's address text: the city is still checked, then it saves.
            BackTo<MyAccountPage>(phone);
            phone.Screen.Tap(strings.get("MyInformations"));
            phone.WaitFor<AddressesPage>();
            phone.Screen.Tap(strings.get("AddNewAddress"));
            phone.WaitFor(() => phone.Screen.Text().Contains("statePicker: Cairo"));
            phone.Screen.Type("address1Entry", "5 Tahrir Sq");
            phone.Screen.Type("address2Entry", "7");
            phone.Screen.Tap(strings.get("AddAddress"));
            // Without the map's text the city is the only field left empty, so one marker.
            Assert.Equal(1, phone.Screen.Text().Split(strings.get("fillallinfo")).Length - 1);
            phone.Screen.Type("address3Entry", "Cairo");
            phone.Screen.Tap(strings.get("AddAddress"));
            // Saved from this path the app returns home.
            phone.WaitFor<HomePage>();
            OpenAccount(phone);
            phone.Screen.Tap(strings.get("MyInformations"));
            phone.WaitFor(() => phone.Page is AddressesPage && phone.Screen.Text().Contains("5 Tahrir Sq"));
        }
    }
}
