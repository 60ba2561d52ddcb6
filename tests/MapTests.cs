/*
 * Tests the map screens end to end against a running database and socket server. Drawings are
 * registered from generated image files, and terminals and zones are placed through the
 * registration dialogs, the picker and the wizard; a freshly built location view must then read
 * them back. The constructor fills the static SocketManager and SystemConfig state that every
 * screen reads and clears the map tables, and Dispose clears them again, so each test starts with
 * no map. Driving runs an action while a timer answers every modal form that opens, Picking and
 * Drop imitate a pick and a drag, and Restart rebuilds the view with empty caches so that what it
 * shows comes from the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.view.map;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The location screens against the stand-ins that scripts/test.sh starts: drawings registered
    /// from an image file, terminals and zones placed on them through the dialogs and the wizard,
    /// and the location view reading them back as it does at the program's start. File dialogs,
    /// pickers and message boxes are answered as they open.
    /// </summary>
    public class MapTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Two terminal IDs written by the constructor: Tid2 gets L_FnMeal = 1, so the picker shows
        /// it as a meal kiosk, and Tid gets 0.
        /// </summary>
        private const int Tid = 8101, Tid2 = 8102;
        private readonly ClientManager client;
        private readonly string dir;

        public MapTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "dravalix-map-tests");
            Directory.CreateDirectory(Path.Combine(dir, "log"));
            Global.StartupPath = dir;
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName, MapDisplayName = true }, AlarmPopup = new AlarmPopupConfig() };

            SocketManager.UDBClient = new UDBClient("MapTests");
            string version = "", source = "";
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // Besides the UDB link, a ClientManager on the asynchronous socket connects to the
            // server port taken from SVR_PORT (default 9871). It is published as
            // SocketManager.Client, and Dispose closes it.
            client = new ClientManager(SocketType.AsyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // Two registered terminals and no map yet.
            foreach (string table in new[] { "tMapImage", "iMapDrawing", "iMapTerminal" })
                SocketManager.UDBClient.dbRecordDelete(table, "");
            // Each terminal row is deleted before it is written, so the write starts with no row
            // of that ID, whatever an earlier run left. The write takes the column count, then a
            // name, type, value and length for each column: 4 for a long, 9 for "Gate 8101" and 14
            // for the registration stamp.
            foreach (int tid in new[] { Tid, Tid2 })
            {
                SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + tid);
                Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tTerminal", 4,
                    "L_ID", UDBClient.DefColType.COL_LONG, tid, 4,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, "Gate " + tid, 9,
                    "C_Regdate", UDBClient.DefColType.COL_VCHAR, "20240506070809", 14,
                    "L_FnMeal", UDBClient.DefColType.COL_LONG, tid == Tid2 ? 1 : 0, 4));
            }

            // The settings the map screens read are loaded through the new link: the server
            // config, which also supplies tidCipher for Key, the terminal, office and
            // anti-passback lists, and a logon for user 1 with the map rights. MapImgs and
            // MapTerminals start empty, and Restart replaces them again.
            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", auth = new AuthorityItem { mgrScope = 2, MapMgr = true, Map_set = true } };
            SystemConfig.TerminalInfo = db.GetTerminals();
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            SystemConfig.MapImgs = new MapImages();
            SystemConfig.MapTerminals = new MapTerminals();
        }

        public void Dispose()
        {
            // The drawings and placements the tests made go, and the two terminals.
            foreach (string table in new[] { "tMapImage", "iMapDrawing", "iMapTerminal" })
                SocketManager.UDBClient.dbRecordDelete(table, "");
            // Terminals are removed by these two IDs only, so other terminal rows stay.
            SocketManager.UDBClient.dbRecordDelete("tTerminal", $"where L_ID in ({Tid}, {Tid2})");
            client.Close();
            // The screens' fonts and images are let go here, while nothing else draws: libgdiplus
            // can crash when its finalizers run beside other drawing.
            GC.Collect();
            // WaitForPendingFinalizers blocks until the finalizers queued by Collect have run, so
            // none of them is left to run during the next test's drawing.
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// cast then fails with NullReferenceException, which fails the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static object Call(object owner, string method, params object[] args)
        {
            // Invokes a private instance method with the given arguments and returns its result;
            // an exception thrown by the method arrives wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(method, Private).Invoke(owner, args);
        }

        private static void Click(object owner, string handler)
        {
            // Calls a click handler the way the control's own event would, with the owner as
            // sender and empty event args.
            Call(owner, handler, owner, EventArgs.Empty);
        }

        private static string Text(MultiLanUnique id)
        {
            return MultiLanguage.GetText(id);
        }

        private static string Key(int tid)
        {
            // Terminal IDs appear as zero-padded text of tidCipher digits: with a tidCipher of 6,
            // 8101 becomes "008101". Rows in the picker and the event list are keyed and asserted
            // in this form.
            return tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
        }

        /// <summary>
        /// An image file of noise: a .jpg is saved at a low quality, so the program's own encoding
        /// of it is larger than the file.
        /// </summary>
        private string Picture(string name, int width, int height)
        {
            string path = Path.Combine(dir, name);
            // Seeding Random with the width gives every picture of a given size the same noise on
            // every run.
            Random random = new Random(width);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                // Only a name ending in .jpg is saved as JPEG, at quality 20; every other name is
                // saved as PNG whatever its extension.
                if (name.EndsWith(".jpg"))
                {
                    EncoderParameters quality = new EncoderParameters(1);
                    quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 20L);
                    bitmap.Save(path, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), quality);
                }
                else
                {
                    bitmap.Save(path, ImageFormat.Png);
                }
            }
            return path;
        }

        private static int Count(string table, string where)
        {
            int count = 0;
            // The count is trusted only after the query's return code is checked to be 0.
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        /// <summary>
        /// Runs the action with every dialog that opens answered: message boxes with OK (their
        /// texts are returned), file dialogs with the file, other forms by the handler, which runs
        /// from the dialog's own message loop.
        /// </summary>
        private static List<string> Driving(Action action, string file = null, Action<Form> handler = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            Exception failure = null;
            // A WinForms timer ticks on this thread's message loop, so it fires only while a modal
            // dialog opened by the action pumps messages; the action blocks until its dialogs
            // close.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied to an array because answering a form can close it and
                    // change the collection during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Message boxes are found by the form's type name, and their text is read
                        // from a private field. Setting DialogResult closes them with OK, and this
                        // repeats on each tick for as long as one is still open.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && seen.Add(form))
                        {
                            form.BeginInvoke((Action)(() =>
                            {
                                try
                                {
                                    if (form.GetType().Name == "DialogForm")
                                    {
                                        // A file dialog's form keeps its FileDialog in a private
                                        // owner field. Typing the file into the name box and
                                        // invoking the open/save click accepts that file.
                                        FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Private).GetValue(form);
                                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = file;
                                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                                    }
                                    else
                                    {
                                        // Every other modal form goes to the handler. If no
                                        // handler was given, the call throws here, and the
                                        // exception is recorded as the failure.
                                        handler(form);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Only the first failure is kept, and the form is closed so
                                    // that the action can return instead of waiting on it.
                                    failure = failure ?? ex;
                                    form.Close();
                                }
                            }));
                        }
                    }
                };
                timer.Start();
                action();
            }
            // The dialogs are let go at once: one left to its finalizer takes its owner's layout
            // with it under Mono, when the owner may be gone.
            foreach (Form form in seen)
                form.Dispose();
            // A failure inside a dialog is rethrown here, after the action has finished, with the
            // first exception as its inner exception.
            if (failure != null)
                throw new Exception("A dialog failed", failure);
            return messages;
        }

        /// <summary>
        /// The picker answered with the row of the key.
        /// </summary>
        private static Action<Form> Picking(string key, List<string> offered = null)
        {
            // The returned handler first adds the key of every offered row to offered, when a list
            // is given, then selects the row with the key and confirms. If the key isn't offered,
            // the picker is closed with nothing chosen.
            return form =>
            {
                ListView list = Field<ListView>(form, "lsvMapItem");
                offered?.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Name));
                // ListView.Items[key] looks up a row by its Name and returns null when no row
                // matches.
                if (list.Items[key] == null)
                {
                    form.Close();
                    return;
                }
                list.Items[key].Selected = true;
                Click(form, "btnSelect_Click");
            };
        }

        /// <summary>
        /// Drops the selected row of a list at a point of the panel, as a drag from the list does.
        /// </summary>
        private static void Drop(Control owner, ListView list, string key, Control panel, string handler, Point at)
        {
            list.Items[key].Selected = true;
            // The drop point becomes screen coordinates shifted by the panel's offset: (100, 90)
            // on a form whose client area starts at screen (10, 30), with a panel at (5, 8), gives
            // (115, 128). The selected rows travel as the drag data, and the handler gets the
            // panel as sender.
            Point screen = owner.PointToScreen(at);
            DragEventArgs drag = new DragEventArgs(new DataObject(list.SelectedItems), 0, screen.X + panel.Left, screen.Y + panel.Top, DragDropEffects.Move, DragDropEffects.Move);
            Call(owner, handler, panel, drag);
        }

        /// <summary>
        /// The registration dialog of the location view: a drawing from an image file with one
        /// terminal placed by a right click on it.
        /// </summary>
        private RegTerminalDrawingFm RegisterMap(string code, string name, int tid, Point at)
        {
            RegTerminalDrawingFm form = new RegTerminalDrawingFm();
            // The form's onUpdate gets a do-nothing subscriber, because no view is here to
            // refresh.
            form.onUpdate += (job, c) => { };
            form.Show();
            Field<TextBox>(form, "txtCode").Text = code;
            Field<TextBox>(form, "txtName").Text = name;
            // The image comes from a 64x48 JPEG named after the drawing. The right click opens the
            // picker, which is answered with the terminal's key and places that terminal at the
            // clicked point.
            Driving(() => Click(form, "btnGetImg_Click"), Picture(name + ".jpg", 64, 48));
            PictureBox drawing = Field<PictureBox>(form, "ptbDrawing");
            Driving(() => Call(form, "ptbDrawing_MouseClick", drawing, new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0)), handler: Picking(Key(tid)));
            // Registering must raise no message box; any message, such as a refusal, fails the
            // helper.
            Assert.Empty(Driving(() => Click(form, "btnRegist_Click")));
            // The form is returned still open so that tests can modify or delete through it, and
            // the caller closes it.
            return form;
        }

        /// <summary>
        /// The location view as the program builds it at its start.
        /// </summary>
        private static ucTerminalMapView Restart(out Form host)
        {
            // New MapImages and MapTerminals drop whatever earlier screens cached, so what
            // InitData shows afterwards has to come from the database.
            SystemConfig.MapImgs = new MapImages();
            SystemConfig.MapTerminals = new MapTerminals();
            ucTerminalMapView view = new ucTerminalMapView { Dock = DockStyle.Fill };
            // The view fills a shown 1000x700 form, which gives its panels the sizes used in the
            // position checks.
            host = new Form { Size = new Size(1000, 700) };
            host.Controls.Add(view);
            host.Show();
            view.InitControlText();
            view.InitData();
            return view;
        }

        private static ucMapTerminal[] Placed(ucTerminalMapView view, string code)
        {
            // Selecting a drawing through SetTerminalMap fills the location panel, and its
            // ucMapTerminal children are the placed terminals.
            Call(view, "SetTerminalMap", code);
            return Field<ucTerminalLocation>(view, "ucTerminalLocation1").pnlMain.Controls.OfType<ucMapTerminal>().ToArray();
        }

        [Fact]
        public void ATerminalPlacedOnARegisteredDrawingShowsInTheLocationViewAfterARestart()
        {
            Form host;
            ucTerminalMapView view = Restart(out host);
            byte[] stored = null;
            // The register button opens the drawing dialog. Inside it, the image file dialog is
            // answered with Hall.jpg, and the picker opened by the right click reaches this same
            // handler, which tells it apart by its type.
            Driving(() => Click(view, "btnRegTerminal_Click"), Picture("Hall.jpg", 64, 48), form =>
            {
                if (form is SelectItemMapFm)
                {
                    Picking(Key(Tid))(form);
                    return;
                }
                Field<TextBox>(form, "txtCode").Text = "0001";
                Field<TextBox>(form, "txtName").Text = "Hall";
                Click(form, "btnGetImg_Click");
                Call(form, "ptbDrawing_MouseClick", Field<PictureBox>(form, "ptbDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 320, 120, 0));
                Click(form, "btnRegist_Click");
                // The encoded image bytes are taken before the form closes, so they can be
                // compared with what a restart reads back.
                stored = SystemConfig.MapImgs.GetMapImage("0001").FileData;
                form.Close();
            });
            // The view lists the new drawing at once.
            Assert.Equal("0001", Field<ListView>(view, "lsvMap").Items.Cast<ListViewItem>().Single().Text);
            host.Close();
            Assert.Equal(1, Count("tMapImage", "where C_Code = '0001' and C_Name = 'Hall' and C_FileName = 'Hall.jpg'"));
            // The placement is stored exactly at the clicked point, 320, 120.
            Assert.Equal(1, Count("iMapTerminal", $"where C_MapCode = '0001' and L_TID = {Tid} and L_PosX = 320 and L_PosY = 120"));

            view = Restart(out host);
            ListViewItem row = Field<ListView>(view, "lsvMap").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "0001", "Hall", "Hall.jpg" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // After the restart, the image bytes loaded from the database equal the bytes the
            // dialog encoded.
            Assert.Equal(stored, SystemConfig.MapImgs.GetMapImage("0001").FileData);

            ucMapTerminal terminal = Placed(view, "0001").Single();
            Assert.Equal(Tid, terminal.TID);
            ucTerminalLocation location = Field<ucTerminalLocation>(view, "ucTerminalLocation1");
            // Stored positions are in a 640x480 space scaled to the panel: a panel 800 wide puts x
            // 320 at 800 * 320 / 640 = 400.
            Assert.Equal(new Point(location.Width * 320 / 640, location.Height * 120 / 480), terminal.Location);
            Assert.NotNull(location.pnlMain.BackgroundImage);

            // A double click on the terminal shows its details.
            string[] details = null;
            // The double click opens a details form; its ID and name boxes are read before it is
            // closed.
            Driving(() => Call(terminal, "ucMapTerminal_MouseDoubleClick", terminal, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)), handler: form =>
            {
                details = new[] { Field<TextBox>(form, "txtID").Text, Field<TextBox>(form, "txtName").Text };
                form.Close();
            });
            Assert.Equal(new[] { Key(Tid), "Gate " + Tid }, details);
            host.Close();
        }

        [Fact]
        public void TheWizardStoresTheWholeMapItsDrawingsTerminalsAndZones()
        {
            Form host;
            ucTerminalMapView view = Restart(out host);
            var seen = new List<string>();
            string file = Picture("Site.png", 80, 60);
            // The wizard opens several modal forms in turn, and all of them reach this handler:
            // the drawing dialog is recognised by its type, and any other form is the wizard
            // itself, walked page by page. Both image choices are answered with Site.png.
            Driving(() => Click(view, "btnWizard_Click"), file, form =>
            {
                if (form is RegTerminalDrawFm)
                {
                    // Page 2's dialog: a drawing with a terminal dragged onto it.
                    Field<TextBox>(form, "txtCode").Text = "0002";
                    Field<TextBox>(form, "txtName").Text = "Wing";
                    Click(form, "btnGetImg_Click");
                    // Tid is dropped onto the drawing at 100, 90, and the assertions below find
                    // exactly that point in iMapTerminal.
                    Drop(form, Field<ListView>(form, "lsvRegData"), Key(Tid), Field<Panel>(form, "pnlDrawing"), "picDrawing_DragDrop", new Point(100, 90));
                    Click(form, "btnOk_Click");
                    return;
                }
                // Page 1's select button takes the whole map's image through the file dialog.
                Click(Field<ucSelectTotalMap>(form, "m_selectTotalMap"), "btnSelect_Click");
                Click(form, "btnNext_Click");
                ucRegTerminalDraw drawings = Field<ucRegTerminalDraw>(form, "m_regTerminalDraw");
                Click(drawings, "btnRegist_Click");
                // seen records the drawing list of page 2, then page 3's waiting list, then that
                // list's count after the drop. The expected 0002, 0002, 0 shows the drawing moving
                // from waiting to placed.
                seen.AddRange(drawings.lsvData.Items.Cast<ListViewItem>().Select(i => i.Text));
                Click(form, "btnNext_Click");

                // Page 3: the new drawing waits in the list until it is dropped on the whole map.
                ucRegDraw zones = Field<ucRegDraw>(form, "m_regDraw");
                ListView unplaced = Field<ListView>(zones, "lsvRegData");
                seen.AddRange(unplaced.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Dropping at 200, 150 on the whole map turns the drawing into a zone stored at
                // those coordinates.
                Drop(zones, unplaced, "0002", zones.pnlDrawing, "pnlDrawing_DragDrop", new Point(200, 150));
                seen.Add(unplaced.Items.Count.ToString());
                Click(form, "btnNext_Click");
                Click(form, "btnFinish_Click");
            });
            Assert.Equal(new[] { "0002", "0002", "0" }, seen);
            Assert.Equal(1, Count("tMapImage", "where C_Code = '****' and C_FileName = 'Site.png'"));
            Assert.Equal(1, Count("iMapDrawing", "where C_MapCode = '0002' and L_PosX = 200 and L_PosY = 150"));
            Assert.Equal(1, Count("iMapTerminal", $"where C_MapCode = '0002' and L_TID = {Tid} and L_PosX = 100 and L_PosY = 90"));
            // The view reloads when the wizard ends.
            Assert.Equal("0002", Field<ucZoneLocation>(view, "m_zoneLocation").pnlMain.Controls.OfType<ucMapZone>().Single().Code);
            host.Close();

            view = Restart(out host);
            ucZoneLocation overview = Field<ucZoneLocation>(view, "m_zoneLocation");
            Assert.Equal(new Size(80, 60), overview.pnlMain.BackgroundImage.Size);
            ucMapZone zone = overview.pnlMain.Controls.OfType<ucMapZone>().Single();
            Assert.Equal("0002", zone.Code);
            // Zone positions are scaled from the same 640x480 space to the overview panel.
            Assert.Equal(new Point(overview.pnlMain.Width * 200 / 640, overview.pnlMain.Height * 150 / 480), zone.Location);
            Assert.Equal(Tid, Placed(view, "0002").Single().TID);
            host.Close();
        }

        [Fact]
        public void TheWholeMapDialogPlacesADrawingAsAZone()
        {
            // Registers the only drawing, so the picker below offers exactly 0003.
            RegisterMap("0003", "Yard", Tid, new Point(10, 10)).Close();
            Form host;
            ucTerminalMapView view = Restart(out host);
            var offered = new List<string>();
            byte[] stored = null;
            Driving(() => Click(view, "btnZoneDrawing_Click"), Picture("Campus.jpg", 96, 72), form =>
            {
                if (form is SelectItemMapFm)
                {
                    Picking("0003", offered)(form);
                    return;
                }
                Click(form, "btnGetImg_Click");
                Call(form, "ptbDrawing_MouseClick", Field<PictureBox>(form, "ptbDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 300, 200, 0));
                Click(form, "btnSave_Click");
                // The whole map's image bytes are kept to compare with what a restart reads back.
                stored = SystemConfig.MapImgs.GetMapImage("****").FileData;
            });
            Assert.Equal(new[] { "0003" }, offered);
            Assert.Equal("0003", Field<ucZoneLocation>(view, "m_zoneLocation").pnlMain.Controls.OfType<ucMapZone>().Single().Code);
            host.Close();
            Assert.Equal(1, Count("tMapImage", "where C_Code = '****' and C_FileName = 'Campus.jpg'"));
            Assert.Equal(1, Count("iMapDrawing", "where C_MapCode = '0003' and L_PosX = 300 and L_PosY = 200"));

            view = Restart(out host);
            ucZoneLocation overview = Field<ucZoneLocation>(view, "m_zoneLocation");
            Assert.Equal(stored, SystemConfig.MapImgs.GetMapImage("****").FileData);
            Assert.Equal(new Size(96, 72), overview.pnlMain.BackgroundImage.Size);
            Assert.Equal("0003", overview.pnlMain.Controls.OfType<ucMapZone>().Single().Code);
            host.Close();

            // A drawing already on the whole map is not offered again.
            RegDrawingFm again = new RegDrawingFm();
            again.Show();
            offered.Clear();
            // A fresh whole-map dialog's picker lists nothing, because the only drawing is already
            // a zone, and Picking closes it with nothing chosen.
            Driving(() => Call(again, "ptbDrawing_MouseClick", Field<PictureBox>(again, "ptbDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)), handler: Picking("0003", offered));
            Assert.Empty(offered);
            again.Close();
        }

        [Fact]
        public void ThePickerOffersTerminalsOnNoOtherDrawingAndThoseTakenOffThisOne()
        {
            RegisterMap("0004", "Lab", Tid, new Point(50, 50)).Close();

            var offered = new List<string>();
            // A picker for a new drawing, 0005, with no placements: Tid, already on 0004, is left
            // out, and Tid2 is listed with the meal kiosk type in its third column.
            SelectItemMapFm picker = new SelectItemMapFm(MapType.Terminal) { MapCode = "0005", MapTerminals = new MapTerminals(), DelCode = new List<string>() };
            Driving(() => picker.ShowDialog(), handler: f => { offered.AddRange(Field<ListView>(f, "lsvMapItem").Items.Cast<ListViewItem>().Select(i => i.Name + " " + i.SubItems[2].Text)); f.Close(); });
            Assert.Contains(Key(Tid2) + " " + Text(MultiLanUnique.MealKiosk), offered);
            Assert.DoesNotContain(offered, o => o.StartsWith(Key(Tid) + " "));

            // Once taken off the drawing it belongs to, the terminal is offered there again.
            offered.Clear();
            // DelCode holds the keys taken off the current drawing in the open dialog; with Tid in
            // it, the picker for 0004 offers Tid again next to Tid2.
            picker = new SelectItemMapFm(MapType.Terminal) { MapCode = "0004", MapTerminals = new MapTerminals(), DelCode = new List<string> { Key(Tid) } };
            Driving(() => picker.ShowDialog(), handler: f => { offered.AddRange(Field<ListView>(f, "lsvMapItem").Items.Cast<ListViewItem>().Select(i => i.Text)); f.Close(); });
            Assert.Contains(Key(Tid), offered);
            Assert.Contains(Key(Tid2), offered);
        }

        [Fact]
        public void RegisteringRefusesADrawingWithoutTerminalsOrWithACodeInUse()
        {
            RegisterMap("0006", "Shop", Tid, new Point(30, 40)).Close();

            RegTerminalDrawingFm form = new RegTerminalDrawingFm();
            form.Show();
            Field<TextBox>(form, "txtCode").Text = "0007";
            // With no image, the register click stops at the no-drawing message, and nothing is
            // written for 0007.
            Assert.Equal(new[] { Text(MultiLanUnique.IDS_NOMAP_DISPLAY) }, Driving(() => Click(form, "btnRegist_Click")));

            Field<TextBox>(form, "txtCode").Text = "0006";
            Driving(() => Click(form, "btnGetImg_Click"), Picture("Other.png", 32, 32));
            // The drawing is now complete but uses the code 0006, which is taken, so registering
            // is refused with the conflict message, and Tid2's placement is never written.
            Driving(() => Call(form, "ptbDrawing_MouseClick", Field<PictureBox>(form, "ptbDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)), handler: Picking(Key(Tid2)));
            Assert.Equal(new[] { Text(MultiLanUnique.IDS_CONFLICT_MAPCODE) }, Driving(() => Click(form, "btnRegist_Click")));
            form.Close();
            Assert.Equal(0, Count("tMapImage", "where C_Code = '0007'"));
            Assert.Equal(1, Count("tMapImage", "where C_Code = '0006'"));
            Assert.Equal(0, Count("iMapTerminal", "where L_TID = " + Tid2));
        }

        [Fact]
        public void ModifyingRewritesTheDrawingsTerminalsAndDeletingRemovesThem()
        {
            RegTerminalDrawingFm form = RegisterMap("0008", "Dock", Tid, new Point(60, 70));
            ListView list = Field<ListView>(form, "lsvRegData");
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "0008").Selected = true;
            // map_onMoving is called directly to move Tid to 222, 111 in the dialog before the
            // change is saved.
            Call(form, "map_onMoving", Tid, 222, 111);
            Driving(() => Call(form, "ptbDrawing_MouseClick", Field<PictureBox>(form, "ptbDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 400, 300, 0)), handler: Picking(Key(Tid2)));
            // Modify asks for confirmation, which Driving answers with OK, and then rewrites both
            // placements and the cached terminals for 0008.
            Assert.Equal(new[] { Text(MultiLanUnique.IDS_CHANGEQUESTION) }, Driving(() => Click(form, "btnModify_Click")));
            Assert.Equal(1, Count("iMapTerminal", $"where C_MapCode = '0008' and L_TID = {Tid} and L_PosX = 222 and L_PosY = 111"));
            Assert.Equal(1, Count("iMapTerminal", $"where C_MapCode = '0008' and L_TID = {Tid2} and L_PosX = 400 and L_PosY = 300"));
            Assert.Equal(2, SystemConfig.MapTerminals.GetMapTerminals("0008").Count);

            // Delete acts on the selected row and the code box; after confirmation, both the
            // tables and the cached images and placements lose 0008.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "0008").Selected = true;
            Field<TextBox>(form, "txtCode").Text = "0008";
            Assert.Equal(new[] { Text(MultiLanUnique.IDS_DELETEQUESTION) }, Driving(() => Click(form, "btnDelete_Click")));
            form.Close();
            Assert.Equal(0, Count("tMapImage", "where C_Code = '0008'"));
            Assert.Equal(0, Count("iMapTerminal", "where C_MapCode = '0008'"));
            Assert.Null(SystemConfig.MapImgs.GetMapImage("0008"));
            Assert.Empty(SystemConfig.MapTerminals.GetMapTerminals("0008"));
        }

        [Fact]
        public void ANewImageUnderTheSameFileNameIsStoredByModifying()
        {
            RegTerminalDrawingFm form = RegisterMap("0011", "Hall", Tid, new Point(20, 20));
            Field<ListView>(form, "lsvRegData").Items.Cast<ListViewItem>().Single(i => i.Text == "0011").Selected = true;
            // The plan redrawn and saved again as Hall.jpg.
            Driving(() => Click(form, "btnGetImg_Click"), Picture("Hall.jpg", 80, 60));
            Assert.Equal(new[] { Text(MultiLanUnique.IDS_CHANGEQUESTION) }, Driving(() => Click(form, "btnModify_Click")));
            form.Close();

            Form host;
            Restart(out host);
            host.Close();
            Assert.Equal(new Size(80, 60), SystemConfig.MapImgs.GetMapImage("0011").FileImage.Size);
        }

        [Fact]
        public void TheIconSizeChosenInTheViewIsKeptForTheWholeDrawing()
        {
            RegisterMap("0009", "Gym", Tid, new Point(20, 20)).Close();
            Form host;
            ucTerminalMapView view = Restart(out host);
            ListView maps = Field<ListView>(view, "lsvMap");
            maps.Items[0].Selected = true;
            // Selecting the drawing through the list's handler makes it current, so the 80 size
            // menu item applies to its terminals.
            Call(view, "lsvMap_onSelectedIndexChanged", maps, EventArgs.Empty);
            Click(view, "ctmTSize_80_Click");
            Assert.Equal(80, Placed(view, "0009").Single().Width);
            host.Close();

            // The size is stored with each placement as L_Size, so a restart draws the icon 80
            // wide again.
            Assert.Equal(1, Count("iMapTerminal", "where C_MapCode = '0009' and L_Size = 80"));
            view = Restart(out host);
            Assert.Equal(80, Placed(view, "0009").Single().Width);
            host.Close();
        }

        [Fact]
        public void AnEventOfAPlacedTerminalIsListedWithItsDrawing()
        {
            RegisterMap("0010", "Roof", Tid, new Point(20, 20)).Close();
            Form host;
            ucTerminalMapView view = Restart(out host);
            // The detail argument packs the detail code above bit 8 and the zone number in the low
            // 8 bits: LOC_ZONE_ARM << 8 | 5 is shown as ZoneID : 5.
            view.InsertEventList(new DateTime(2024, 5, 6, 7, 8, 9), Tid, 0, (int)LOGCLASS.ZONE, ((int)LOGDETAIL.LOC_ZONE_ARM << 8) | 5);
            view.InsertEventList(new DateTime(2024, 5, 6, 7, 9, 0), Tid2, 0, (int)LOGCLASS.ZONE, ((int)LOGDETAIL.LOC_ZONE_DISARM << 8) | 2);
            ListView events = Field<ListView>(view, "lsvEvent");
            string[] newest = events.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            string[] older = events.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            // The newest event is listed first. Tid2 is on no drawing, so its drawing code and
            // name columns are empty, while Tid's event shows 0010 and Roof.
            Assert.Equal(new[] { "2024-05-06 07:09:00", Key(Tid2), "Gate " + Tid2, "", "" }, newest.Take(5));
            Assert.Equal(Text(MultiLanUnique.MSG_LOCATION_DISARM), newest[8]);
            Assert.Equal("ZoneID : 2", newest[11]);
            Assert.Equal(new[] { "2024-05-06 07:08:09", Key(Tid), "Gate " + Tid, "0010", "Roof" }, older.Take(5));
            Assert.Equal(Text(MultiLanUnique.MSG_LOCATION_ARM), older[8]);
            Assert.Equal("ZoneID : 5", older[11]);
            host.Close();
        }
    }
}
