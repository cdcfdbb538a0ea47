// Stands in for the phone's screen, finger and keyboard. After each step it prints the page shown as text (title,
// toolbar, labels, entries, pickers, buttons, list and collection rows, open alerts, action sheets and prompts,
// toasts, addresses opened); it reads typed lines standing for a finger and a keyboard and hands them to the page as
// touches and typing, the way the Android renderers do:
//   tap <text or name>      a button, a tappable label or image, a list row, a toolbar item, a menu or tab entry
//                           (add #2 for the second of several with that text)
//   type <name> <text>      text into an entry, editor or search bar (then the keyboard's done key), or a picker choice
//   back                    the phone's back button
//   answer <button>         the button pressed on the open alert, action sheet or prompt (a prompt takes the text)
//   scroll                  the lists shown dragged to their end (a list that loads more near its end is told)
//   swipe left|right <text> a swipe on what shows that text or name
//   network on|off          the phone's connection (device setting)
//   go <route>              Shell navigation to a registered route, as a link into the app would
//   quit
// Tests drive the same class in-process (Tap, Type, Back, Answer, Scroll, Swipe, Text, Settle).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Forms
{
    public sealed class Screen
    {
        static readonly FieldInfo NamesField = typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance);
        readonly ConditionalWeakTable<ItemsView, List<(object item, View view)>> _rows = new ConditionalWeakTable<ItemsView, List<(object, View)>>();
        readonly List<string> _notes = new List<string>();
        int _urisShown; // of this start's addresses: Forms.Init gives each start new platform services

        public Screen() : this(HeadlessForms.Loop) { }
        public Screen(UiLoop loop)
        {
            Loop = loop;
            loop.Error += e => Note("the app failed: " + e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
            UserDialogs.DialogShown += d => { if (d.Kind == UserDialogKind.Toast) Note("toast: " + d.Message); };
        }

        public UiLoop Loop { get; }

        /// <summary>Something the screen shows once, on its next print (a toast, an address opened, a failure).</summary>
        public void Note(string text) { lock (_notes) _notes.Add(text); }

        /// <summary>The page the person sees: the top modal page, else the current page of MainPage.</summary>
        public Page Page
        {
            get
            {
                var main = Application.Current?.MainPage;
                if (main == null) return null;
                return Shown(main.Navigation.ModalStack.LastOrDefault() ?? main);
            }
        }

        static Page Shown(Page page)
        {
            switch (page)
            {
                case Shell shell: return shell.CurrentPage ?? HeadlessForms.Realize(shell);
                case NavigationPage nav: return nav.CurrentPage == null ? nav : Shown(nav.CurrentPage);
                case FlyoutPage flyout: return Shown(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
                case TabbedPage tabs: return tabs.CurrentPage == null ? tabs : Shown(tabs.CurrentPage);
                default: return page;
            }
        }

        // ---------- what the screen shows ----------

        sealed class Item
        {
            public Element Element;
            public string Text;
            public readonly List<string> Keys = new List<string>();
            public Action Tap;
            public bool Input;
        }

        sealed class Walk
        {
            public readonly List<string> Lines = new List<string>();
            public readonly List<Item> Items = new List<Item>();
            public readonly Dictionary<object, string> Names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
            public List<string> Row;
        }

        /// <summary>The screen as text.</summary>
        public string Text()
        {
            var w = Look();
            var text = string.Join(Environment.NewLine, w.Lines);
            lock (_notes) { foreach (var note in _notes) text += Environment.NewLine + "-- " + note; _notes.Clear(); }
            return text;
        }

        Walk Look()
        {
            var w = new Walk();
            var uris = HeadlessForms.Services.OpenedUris;
            lock (uris) { for (; _urisShown < uris.Count; _urisShown++) Note("opened " + uris[_urisShown]); }
            var page = Page;
            if (page == null) { w.Lines.Add("(no page)"); return w; }
            var main = Application.Current.MainPage;
            var shell = main as Shell;
            w.Lines.Add($"=== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title)} ===");
            if (page.Navigation.NavigationStack.Count > 1 || main.Navigation.ModalStack.Count > 0) w.Lines.Add("(back)");
            var toolbar = page.ToolbarItems.Concat(shell?.ToolbarItems ?? Enumerable.Empty<ToolbarItem>()).Where(t => !string.IsNullOrEmpty(t.Text) || t.IconImageSource != null).ToList();
            foreach (var t in toolbar)
            {
                var text = t.Text ?? Source(t.IconImageSource);
                Add(w, new Item { Element = t, Tap = () => ((IMenuItemController)t).Activate() }, $"[{text}]", text, t.AutomationId);
            }
            if (page.IsBusy) w.Lines.Add("(busy)");
            if (Shell.GetTitleView(page) is View titleView) Visit(titleView, w);
            Visit(page, w);
            if (shell != null && main.Navigation.ModalStack.Count == 0) Menu(shell, w);
            if (page is TabbedPage tabbed && tabbed.Children.Count > 1)
            {
                w.Lines.Add("page tabs:");
                foreach (var t in tabbed.Children.ToList()) Add(w, new Item { Element = t, Tap = () => tabbed.CurrentPage = t }, $"  [{t.Title}]{(t == tabbed.CurrentPage ? " (shown)" : "")}", t.Title);
            }
            foreach (var d in Dialogs.Open) w.Lines.Add("** " + d);
            foreach (var d in UserDialogs.Open.Where(d => d.Kind != UserDialogKind.Toast))
                w.Lines.Add("** " + d + (d.Kind == UserDialogKind.Alert ? $" [{d.OkText}]" : ""));
            return w;
        }

        void Menu(Shell shell, Walk w)
        {
            var tabs = shell.CurrentItem?.Items.Where(s => s.IsVisible).ToList();
            if (tabs != null && tabs.Count > 1)
            {
                w.Lines.Add("tabs:");
                foreach (var s in tabs) Add(w, new Item { Element = s, Tap = () => shell.CurrentItem.CurrentItem = s }, $"  [{s.Title}]", s.Title, s.Route);
            }
            if (shell.FlyoutBehavior == FlyoutBehavior.Disabled) return;
            w.Lines.Add("menu:");
            foreach (var group in ((IShellController)shell).GenerateFlyoutGrouping())
                foreach (var e in group)
                {
                    var title = (e as BaseShellItem)?.Title ?? (e as MenuItem)?.Text;
                    var element = e;
                    Add(w, new Item { Element = e, Tap = () => ((IShellController)shell).OnFlyoutItemSelected(element) }, $"  [{title}]", title, (e as BaseShellItem)?.Route);
                }
        }

        void Add(Walk w, Item item, string line, params string[] keys)
        {
            item.Text = line;
            foreach (var k in keys) if (!string.IsNullOrWhiteSpace(k)) item.Keys.Add(k.Trim());
            if (item.Element != null && w.Names.TryGetValue(item.Element, out var name)) item.Keys.Add(name);
            if (item.Element is Element e) foreach (var k in new[] { e.AutomationId, e.ClassId, e.StyleId }) if (!string.IsNullOrWhiteSpace(k)) item.Keys.Add(k);
            // the name of the view that takes the tap (a checkbox showing only its box) names what is inside it too
            for (var up = item.Element?.Parent; up is View v && !(item.Element is ToolbarItem); up = up.Parent)
                if (v.GestureRecognizers.Count > 0) { if (w.Names.TryGetValue(v, out var owner)) item.Keys.Add(owner); break; }
            w.Items.Add(item);
            if (w.Row != null) w.Row.Add(line.Trim()); else w.Lines.Add(line);
        }

        void Visit(Element e, Walk w)
        {
            if (e is VisualElement ve && !ve.IsVisible) return;
            if (NameScope.GetNameScope(e) is NameScope scope && NamesField?.GetValue(scope) is Dictionary<string, object> names)
                foreach (var n in names) if (!w.Names.ContainsKey(n.Value)) w.Names[n.Value] = n.Key;
            var off = e is VisualElement v && !v.IsEnabled ? " (off)" : "";
            string name = null;
            if (e != null) w.Names.TryGetValue(e, out name);
            switch (e)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    if (string.IsNullOrWhiteSpace(text)) return;
                    Add(w, new Item { Element = label }, Tappable(label) ? $"[{text.Trim()}]" : text.Trim(), text);
                    if (label.FormattedText != null)
                        foreach (var span in label.FormattedText.Spans.Where(s => s.Text != null && s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
                            w.Items.Add(new Item { Element = label, Text = span.Text, Keys = { span.Text.Trim() }, Tap = () => { foreach (var g in span.GestureRecognizers.OfType<TapGestureRecognizer>()) g.SendTapped(label); } });
                    return;
                case Button button:
                    var icon = button.ImageSource == null ? null : Source(button.ImageSource);
                    Add(w, new Item { Element = button }, $"[{(string.IsNullOrEmpty(button.Text) ? icon : button.Text)}]{off}", button.Text, icon);
                    return;
                case ImageButton imageButton:
                    Add(w, new Item { Element = imageButton }, $"[{Source(imageButton.Source)}]{off}", Source(imageButton.Source));
                    return;
                case Entry entry:
                    Field(w, entry, name, entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text, entry.Placeholder, off);
                    return;
                case Editor editor:
                    Field(w, editor, name, editor.Text, editor.Placeholder, off);
                    return;
                case SearchBar search:
                    Field(w, search, name, search.Text, search.Placeholder, off);
                    return;
                case Picker picker:
                    var choices = picker.Items.Count > 0 ? picker.Items.ToList() : (picker.ItemsSource?.Cast<object>().Select(picker.ItemDisplayBinding == null ? (Func<object, string>)(o => o?.ToString()) : o => DisplayOf(picker, o)).ToList() ?? new List<string>());
                    var chosen = picker.SelectedIndex >= 0 && picker.SelectedIndex < choices.Count ? choices[picker.SelectedIndex] : "(none)";
                    // like a field, a picker with neither name nor title goes by the label shown just before it
                    if (name == null && picker.Title == null) name = LabelBefore(w);
                    Add(w, new Item { Element = picker, Input = true, Tap = () => Choose(picker, choices) },
                        $"{Named(name, picker.Title)}: {chosen} v {{{string.Join(" | ", choices)}}}{off}", name, picker.Title);
                    return;
                case DatePicker date:
                    // Tapping a date or time picker opens no calendar or clock here, unlike
                    // Android, where a tap shows the platform's date or time dialog; here the
                    // value changes only through type, parsed with the invariant culture.
                    Add(w, new Item { Element = date, Input = true }, $"{Named(name, null)}: {date.Date.ToString(date.Format, CultureInfo.CurrentCulture)}{off}", name);
                    return;
                case TimePicker time:
                    Add(w, new Item { Element = time, Input = true }, $"{Named(name, null)}: {time.Time}{off}", name);
                    return;
                case CheckBox check:
                    Add(w, new Item { Element = check, Tap = () => check.IsChecked = !check.IsChecked }, $"[{(check.IsChecked ? "x" : " ")}] {name}{off}", name);
                    return;
                case Switch toggle:
                    Add(w, new Item { Element = toggle, Tap = () => toggle.IsToggled = !toggle.IsToggled }, $"{Named(name, null)}: [{(toggle.IsToggled ? "on" : "off")}]{off}", name);
                    return;
                case RadioButton radio:
                    var content = radio.Content as string ?? radio.Value?.ToString();
                    Add(w, new Item { Element = radio, Tap = () => radio.IsChecked = true }, $"({(radio.IsChecked ? "o" : " ")}) {content}{off}", content, name);
                    return;
                case Stepper stepper:
                    Add(w, new Item { Element = stepper, Input = true }, $"{Named(name, null)}: {stepper.Value} (-/+){off}", name);
                    return;
                case Slider slider:
                    Add(w, new Item { Element = slider, Input = true }, $"{Named(name, null)}: {slider.Value}{off}", name);
                    return;
                case Image image:
                    if (Tappable(image)) Add(w, new Item { Element = image }, $"[{Source(image.Source)}]", Source(image.Source));
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning) w.Lines.Add("(loading)");
                    return;
                case WebView web:
                    // Only the address is shown and nothing on the page can be tapped, whereas a
                    // phone draws the page itself and passes touches to its links and buttons.
                    Add(w, new Item { Element = web }, "[web page " + ((web.Source as UrlWebViewSource)?.Url ?? "(html)") + "]", name);
                    return;
                case ListView list:
                    VisitList(list, w);
                    return;
                case TableView table:
                    foreach (var section in table.Root) Rows(w, section.Select(CellView).Where(v => v != null));
                    return;
                case ItemsView items:
                    VisitItems(items, w);
                    return;
            }
            // of a tabbed page only the tab shown
            if (e is TabbedPage tabbed) { if (tabbed.CurrentPage != null) Visit(tabbed.CurrentPage, w); return; }
            foreach (var child in ((IElementController)e).LogicalChildren.ToList()) Visit(child, w);
        }

        static string Named(string name, string placeholder) => name ?? placeholder ?? "(unnamed)";

        void Field(Walk w, InputView input, string name, string text, string placeholder, string off)
        {
            var shown = string.IsNullOrEmpty(text) ? $"({placeholder})" : $"\"{text}\"";
            // a field with neither name nor placeholder goes by the label shown just before it, as a person reads it
            if (name == null && placeholder == null) name = LabelBefore(w);
            Add(w, new Item { Element = input, Input = true }, $"{Named(name, placeholder)}: {shown}{off}", name, placeholder);
        }

        /// <summary>The text of the label shown just before, without its colon, or null.</summary>
        static string LabelBefore(Walk w) => (w.Items.LastOrDefault()?.Element as Label)?.Text?.Trim().TrimEnd(':').Trim();

        static string DisplayOf(Picker picker, object item)
        {
            var probe = new Label { BindingContext = item };
            probe.SetBinding(Label.TextProperty, picker.ItemDisplayBinding);
            return probe.Text;
        }

        static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file when !string.IsNullOrEmpty(file.File): return file.File;
                case UriImageSource uri when uri.Uri != null: return uri.Uri.Segments.Last();
                default: return "image";
            }
        }

        static bool Tappable(Element e)
        {
            for (; e != null && !(e is Page); e = e.Parent)
            {
                if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) return true;
                if (e is Cell || e is Button || e is ImageButton) return true;
                if (e.Parent is ItemsView items) return items is SelectableItemsView s && s.SelectionMode != SelectionMode.None;
            }
            return false;
        }

        void Rows(Walk w, IEnumerable<View> views)
        {
            var outer = w.Row;
            foreach (var view in views)
            {
                w.Row = new List<string>();
                Visit(view, w);
                var line = string.Join(" | ", w.Row.Where(s => s.Length > 0));
                w.Row = outer;
                if (line.Length == 0) continue;
                if (outer != null) outer.Add("{" + line + "}"); else w.Lines.Add("  - " + line);
            }
        }

        void VisitList(ListView list, Walk w)
        {
            if (list.Header is View header) Visit(header, w); else if (list.Header is string h) w.Lines.Add(h);
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var views = new List<View>();
            // Every cell is made into a view on each look, and this code raises no ItemAppearing,
            // whereas a phone's ListView makes only the rows in view and raises ItemAppearing as
            // each comes on screen.
            for (int i = 0; i < cells.Count; i++)
            {
                if (list.IsGroupingEnabled)
                {
                    // No header row is shown for a group and none can be tapped, unlike a phone,
                    // where a grouped ListView puts a header row above each group's cells.
                    var group = cells.GetGroup(i);
                    for (int j = 0; j < group.Count; j++) views.Add(CellView(group[j]));
                }
                else views.Add(CellView(cells[i]));
            }
            Rows(w, views.Where(v => v != null));
            if (list.Footer is View footer) Visit(footer, w); else if (list.Footer is string f) w.Lines.Add(f);
        }

        static View CellView(Cell cell)
        {
            HeadlessForms.EnablePlatform(cell);
            switch (cell)
            {
                case ViewCell viewCell: return viewCell.View;
                case TextCell text: return Stack(cell, new Label { Text = text.Text }, new Label { Text = text.Detail });
                case SwitchCell toggle: return Stack(cell, new Label { Text = toggle.Text + (toggle.On ? " [on]" : " [off]") });
                case EntryCell entry: return Stack(cell, new Label { Text = entry.Label + ": " + entry.Text });
                default: return null;
            }
        }

        // A stand-in row view for the built-in cells; tapping it is tapping the cell.
        static View Stack(Cell cell, params View[] views)
        {
            var row = new StackLayout();
            foreach (var v in views) row.Children.Add(v);
            CellOf.AddOrUpdate(row, cell);
            return row;
        }
        static readonly ConditionalWeakTable<View, Cell> CellOf = new ConditionalWeakTable<View, Cell>();

        /// <summary>Creates the views of a CollectionView's or CarouselView's items, as its renderer does.</summary>
        void VisitItems(ItemsView items, Walk w)
        {
            if (items is StructuredItemsView s) { if (s.Header is View header) Visit(header, w); else if (s.Header is string h) w.Lines.Add(h); }
            var realized = _rows.GetOrCreateValue(items);
            // With IsGrouped set, each group is still taken as one item and given the item
            // template, whereas the renderer lists each group's items under that group's header.
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var views = new List<(object, View)>();
            // A view is made and kept for every item, even those a phone would leave off screen
            // until scrolled to, since the renderer makes views only for rows in view; a kept view
            // is found again by Equals on its item.
            foreach (var item in source)
            {
                var index = realized.FindIndex(r => Equals(r.item, item));
                if (index >= 0) { views.Add(realized[index]); realized.RemoveAt(index); continue; }
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item;
                items.AddLogicalChild(view);
                views.Add((item, view));
            }
            foreach (var stale in realized) items.RemoveLogicalChild(stale.view);
            realized.Clear();
            realized.AddRange(views);
            if (source.Count == 0)
            {
                if (items.EmptyView is View empty) Visit(empty, w); else if (items.EmptyView is string e) w.Lines.Add(e);
            }
            Rows(w, views.Select(v => v.Item2));
            if (items is StructuredItemsView f) { if (f.Footer is View footer) Visit(footer, w); else if (f.Footer is string t) w.Lines.Add(t); }
        }

        // ---------- the finger and the keyboard ----------

        /// <summary>Finds what the person means: exact text or name first, then a unique part of a text; "#n" picks the n-th.</summary>
        Item Find(string what, Func<Item, bool> which, out string problem)
        {
            problem = null;
            int nth = 1;
            var hash = what.LastIndexOf(" #", StringComparison.Ordinal);
            if (hash > 0 && int.TryParse(what.Substring(hash + 2), out var n)) { nth = n; what = what.Substring(0, hash); }
            what = what.Trim();
            var items = Look().Items.Where(which).ToList();
            var found = items.Where(i => i.Keys.Any(k => string.Equals(k, what, StringComparison.OrdinalIgnoreCase))).ToList();
            if (found.Count == 0) found = items.Where(i => i.Keys.Any(k => k.IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            if (found.Count >= nth) return found[nth - 1];
            problem = found.Count == 0 ? $"nothing on the screen is called \"{what}\"" : $"only {found.Count} on the screen are called \"{what}\"";
            return null;
        }

        /// <summary>Touches what is shown with that text or name.</summary>
        public void Tap(string what)
        {
            var item = Find(what, i => true, out var problem);
            if (item == null) throw new ScreenException(problem);
            if (item.Tap != null) { Loop.Enqueue(item.Tap); Settle(); return; }
            // A switched-off view makes the tap fail with a message here, whereas on a phone
            // touching it simply does nothing.
            if (item.Element is VisualElement target && !target.IsEnabled) throw new ScreenException($"\"{what}\" is switched off");
            Loop.Enqueue(() => Touch(item.Element));
            Settle();
        }

        void Touch(Element element)
        {
            switch (element)
            {
                case Button button: ((IButtonController)button).SendPressed(); ((IButtonController)button).SendReleased(); ((IButtonController)button).SendClicked(); return;
                case ImageButton button: ((IButtonController)button).SendPressed(); ((IButtonController)button).SendReleased(); ((IButtonController)button).SendClicked(); return;
                case InputView input: input.Focus(); return;
            }
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                if (e is View view)
                {
                    var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                    if (taps.Count > 0)
                    {
                        // Each TapGestureRecognizer fires on this one tap, even one set to need
                        // two taps, whereas on a phone such a recognizer fires only after
                        // NumberOfTapsRequired taps.
                        if (view.IsEnabled) foreach (var tap in taps) tap.SendTapped(view);
                        return;
                    }
                    if (CellOf.TryGetValue(view, out var builtIn)) { TapCell(builtIn); return; }
                }
                if (e is Cell cell) { TapCell(cell); return; }
                if (e.Parent is ItemsView rows)
                {
                    if (!(rows is SelectableItemsView items) || items.SelectionMode == SelectionMode.None) break;
                    var item = e.BindingContext;
                    if (items.SelectionMode == SelectionMode.Single) items.SelectedItem = item;
                    else if (items.SelectedItems.Contains(item)) items.SelectedItems.Remove(item);
                    else items.SelectedItems.Add(item);
                    return;
                }
            }
            throw new ScreenException("nothing happens: that is not something to tap");
        }

        static void TapCell(Cell cell)
        {
            if (!(cell.Parent is ListView list)) return;
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < cells.Count; g++)
                {
                    var group = cells.GetGroup(g);
                    for (int i = 0; i < group.Count; i++) if (group[i] == cell) { list.NotifyRowTapped(g, i, cell); return; }
                }
            }
            else list.NotifyRowTapped(cells.IndexOf(cell), cell);
        }

        void Choose(Picker picker, List<string> choices)
        {
            Dialogs.Show(new Dialog
            {
                Kind = "pick", Title = picker.Title, Buttons = choices.Concat(new[] { "Cancel" }).ToList(),
                Answer = s =>
                {
                    if (Dialogs.Is(s, "Cancel")) return true;
                    var i = choices.FindIndex(c => Dialogs.Is(s, c));
                    if (i < 0) return false;
                    picker.SelectedIndex = i;
                    return true;
                }
            });
        }

        /// <summary>Types into the field with that name (or placeholder), then presses the keyboard's done key.</summary>
        public void Type(string name, string text)
        {
            var item = Find(name, i => i.Input, out var problem);
            if (item == null) throw new ScreenException(problem);
            if (item.Element is VisualElement field && !field.IsEnabled) throw new ScreenException($"\"{name}\" is switched off");
            Loop.Enqueue(() => Enter(item.Element, text));
            Settle();
        }

        /// <summary>"type" with one line: the field's name is the longest start of it that names a field.</summary>
        public void Type(string nameAndText)
        {
            var words = nameAndText.Split(' ');
            for (int i = words.Length - 1; i >= 1; i--)
            {
                var name = string.Join(" ", words.Take(i));
                if (Find(name, it => it.Input, out _) != null) { Type(name, string.Join(" ", words.Skip(i))); return; }
            }
            Type(nameAndText, "");
        }

        static void Enter(Element element, string text)
        {
            switch (element)
            {
                case Entry entry:
                    entry.Focus();
                    // The whole text goes in at once, so TextChanged fires once with all of it,
                    // whereas a phone's keyboard changes the text one character at a time and
                    // raises TextChanged for each; the editor below works the same way.
                    entry.Text = text;
                    ((IEntryController)entry).SendCompleted();
                    entry.Unfocus();
                    return;
                case Editor editor:
                    editor.Focus();
                    editor.Text = text;
                    ((IEditorController)editor).SendCompleted();
                    editor.Unfocus();
                    return;
                case SearchBar search:
                    search.Text = text;
                    ((ISearchBarController)search).OnSearchButtonPressed();
                    return;
                case Picker picker:
                    var choices = picker.Items.Count > 0 ? picker.Items.ToList() : picker.ItemsSource?.Cast<object>().Select(o => picker.ItemDisplayBinding == null ? o?.ToString() : DisplayOf(picker, o)).ToList();
                    var index = choices?.FindIndex(c => Dialogs.Is(text, c)) ?? -1;
                    if (index < 0) throw new ScreenException($"the list has no \"{text}\"");
                    picker.SelectedIndex = index;
                    return;
                case DatePicker date:
                    date.Date = DateTime.Parse(text, CultureInfo.InvariantCulture);
                    return;
                case TimePicker time:
                    time.Time = TimeSpan.Parse(text, CultureInfo.InvariantCulture);
                    return;
                case Stepper stepper:
                    // The typed number is set straight as the value, whereas on a phone a stepper
                    // moves only by its Increment through its minus and plus buttons.
                    stepper.Value = double.Parse(text, CultureInfo.InvariantCulture);
                    return;
                case Slider slider:
                    slider.Value = double.Parse(text, CultureInfo.InvariantCulture);
                    return;
            }
        }

        /// <summary>The phone's back button.</summary>
        public void Back()
        {
            Loop.Enqueue(() =>
            {
                var main = Application.Current.MainPage;
                var modal = main.Navigation.ModalStack.LastOrDefault();
                if (modal != null) { if (!modal.SendBackButtonPressed()) main.Navigation.PopModalAsync(); }
                else if (!main.SendBackButtonPressed()) Note("the app went to the background");
            });
            Settle();
        }

        /// <summary>Drags the lists shown to their end; a list that asks for more near its end (RemainingItemsThreshold 0 or more) is told, as its renderer does.</summary>
        public void Scroll()
        {
            // Only ItemsView lists are told, and this code raises no Scrolled event and changes no
            // scroll position, whereas a phone's CollectionView raises Scrolled as it moves.
            Loop.Enqueue(() => { foreach (var list in Shown<ItemsView>(Page)) if (list.RemainingItemsThreshold >= 0 && list.ItemsSource?.Cast<object>().Any() == true) list.SendRemainingItemsThresholdReached(); });
            Settle();
        }

        /// <summary>Swipes left or right on what is shown with that text or name ("left p-1.png").</summary>
        public void Swipe(string directionAndWhat)
        {
            var space = directionAndWhat.IndexOf(' ');
            if (space < 0 || !Enum.TryParse<SwipeDirection>(directionAndWhat.Substring(0, space), true, out var direction)) throw new ScreenException("say swipe left|right|up|down <text or name>");
            var item = Find(directionAndWhat.Substring(space + 1), i => true, out var problem) ?? throw new ScreenException(problem);
            for (var e = item.Element; e != null && !(e is Page); e = e.Parent)
            {
                var swipes = (e as View)?.GestureRecognizers.OfType<SwipeGestureRecognizer>().Where(g => g.Direction.HasFlag(direction)).ToList();
                if (swipes == null || swipes.Count == 0) continue;
                Loop.Enqueue(() => { foreach (var g in swipes) g.SendSwiped((View)e, direction); });
                Settle();
                return;
            }
            throw new ScreenException("nothing happens: that does not move when swiped");
        }

        static IEnumerable<T> Shown<T>(Element e) where T : Element
        {
            if (e == null || e is VisualElement v && !v.IsVisible) yield break;
            if (e is T found) yield return found;
            foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                foreach (var inner in Shown<T>(child)) yield return inner;
        }

        /// <summary>Presses a button of the newest open alert, action sheet or prompt (a prompt takes any text).</summary>
        public void Answer(string button)
        {
            var alert = UserDialogs.Open.LastOrDefault(d => d.Kind == UserDialogKind.Alert);
            bool done = false;
            if (Dialogs.Open.Count > 0) Loop.Enqueue(() => done = Dialogs.Answer(button));
            else if (alert != null && Dialogs.Is(button, alert.OkText)) Loop.Enqueue(() => { alert.Close(); done = true; });
            else throw new ScreenException(alert == null ? "no window is open" : $"the window has no \"{button}\"");
            Loop.Drain();
            if (!done) throw new ScreenException($"the window has no \"{button}\"");
            Settle();
        }

        /// <summary>Lets the app work until it waits for the person (the main thread idle, no request in flight).</summary>
        public bool Settle(TimeSpan? timeout = null) =>
            Loop.Settle(timeout, () => Dialogs.Open.Count > 0 || UserDialogs.Open.Any(d => d.Kind == UserDialogKind.Alert));

        /// <summary>Carries out one typed line; returns false for quit.</summary>
        public bool Step(string line)
        {
            line = line.Trim();
            var space = line.IndexOf(' ');
            var verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "": Settle(); return true;
                case "quit": return false;
                case "tap": Tap(rest); return true;
                case "type": Type(rest); return true;
                case "back": Back(); return true;
                case "answer": Answer(rest); return true;
                case "scroll": Scroll(); return true;
                case "swipe": Swipe(rest); return true;
                case "go": Loop.Enqueue(() => Shell.Current.GoToAsync(rest)); Settle(); return true;
                case "network":
                    Xamarin.Essentials.Connectivity.Override = rest == "off" ? Xamarin.Essentials.NetworkAccess.None : Xamarin.Essentials.NetworkAccess.Internet;
                    Settle();
                    return true;
                default: throw new ScreenException("say tap <text or name>, type <name> <text>, back, answer <button>, scroll, swipe left|right <text or name>, network on|off or quit");
            }
        }

        /// <summary>The console: prints the screen after each step and whenever the page or a window changes.</summary>
        public void Run(TextReader input, TextWriter output)
        {
            var echo = input != Console.In || Console.IsInputRedirected;   // a terminal shows what was typed already
            var lines = new BlockingCollection<string>();
            new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
            Settle();
            var last = Text();
            output.WriteLine(last);
            var shown = Signature();
            while (true)
            {
                if (!lines.TryTake(out var line))
                {
                    if (lines.IsCompleted) return;
                    Loop.RunOne(20);
                    if (Signature() != shown && Settle(TimeSpan.FromSeconds(1)))
                    {
                        output.WriteLine(Text());
                        shown = Signature();
                    }
                    continue;
                }
                if (echo) output.WriteLine("> " + line);
                try { if (!Step(line)) return; }
                catch (ScreenException e) { output.WriteLine("!! " + e.Message); }
                output.WriteLine(Text());
                shown = Signature();
            }
        }

        string Signature()
        {
            int notes;
            lock (_notes) notes = _notes.Count;
            return $"{Page?.GetHashCode()}/{Dialogs.Open.Count}/{UserDialogs.Open.Count(d => d.Kind != UserDialogKind.Toast)}/{notes}/{HeadlessForms.Services.OpenedUris.Count}";
        }
    }

    /// <summary>What the person tried does not fit the screen.</summary>
    public sealed class ScreenException : Exception
    {
        public ScreenException(string message) : base(message) { }
    }
}
