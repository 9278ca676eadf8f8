/*
 * Copies Notes documents into a Dekiwiki site through its REST API on a BackgroundWorker, so the
 * window stays responsive. Setting Database fills the view list. The button then builds an
 * authenticated Plug from the settings and starts or cancels the worker. The worker opens its own
 * session and walks every document or one view, and ProcessNote finds or creates each page,
 * uploads the chosen item as HTML, resolves attachments and note links through ProcessReference,
 * and sets tags. Progress goes to the UI as ProcessInfo objects. The Simulation box skips every
 * request to the wiki.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ASK.Notes;
using View = ASK.Notes.View;
using MindTouch.Dream;
using System.IO;
using ASK.Notes2DekiwikiConverter.Properties;
using MindTouch;

namespace ASK.Notes2DekiwikiConverter {
    public class ConverterUserControl : UserControl {
        /// <summary>
        /// Only its FileName is used during conversion, because the worker opens its own copy of
        /// the database.
        /// </summary>
        private Database theDatabase;
        /// <summary>
        /// Rebuilt from settings on each click and read by the worker thread for every request.
        /// </summary>
        private Plug theDekiHost;
        /// <summary>
        /// Captured on the UI thread before the worker starts; null means every document is
        /// converted.
        /// </summary>
        private ViewName theCurrentView;
        private Label theViewsLabel;
        private ProgressBar theProgressBar;
        private GroupBox groupBox1;
        private Label theCurrentActionLabel;
        private Label label3;
        private Label thePageNameLabel;
        private Label label2;
        private Button theStartConversionButton;
        private BackgroundWorker theConverterBackgroundWorker;
        private Label theItemName;
        private TextBox theItemNameTextBox;
        private ComboBox theViewsComboBox;
        private TextBox theFormatTextBox;
        private Label label1;
        private GroupBox theSourceGroupBox;
        private CheckBox theSimulationCheckBox;
        private Label thePageCountLabel;
        private Label label4;
        private TextBox theTagsTextBox;
        private Label label5;
        private IContainer components = null;

        public ConverterUserControl() {
            InitializeComponent();
        }

        public Database Database {
            get {
                return theDatabase;
            }
            set {
                theDatabase = value;
                if (theDatabase != null) {
                    // When the value is null the combo keeps its earlier items.
                    ViewName[] vn = theDatabase.GetViewNames();
                    theViewsComboBox.Items.Clear();
                    theViewsComboBox.Items.AddRange(vn);
                }
            }
        }

        private void theStartConvertionButton_Click(object sender, EventArgs e) {
            theDekiHost = Plug.New(Settings.Default.DekiwikiUrl).WithCredentials(Settings.Default.UserName, Settings.Default.Password);
            // One button both starts and cancels, depending on whether the worker is running.
            if (theConverterBackgroundWorker.IsBusy) {
                theConverterBackgroundWorker.CancelAsync();
            } else {
                theStartConversionButton.Text = "Cancel conversion";
                theSourceGroupBox.Enabled = false;
                theSimulationCheckBox.Enabled = false;
                theProgressBar.Style = ProgressBarStyle.Marquee;
                // A null selection, or an item that is not a ViewName, leaves theCurrentView null,
                // which selects the all-documents path.
                theCurrentView = theViewsComboBox.SelectedItem as ViewName;
                theConverterBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Cancellation is done by throwing inside the per-note delegate, so RunWorkerCompleted
        /// sees it as e.Error with "Aborted by user" rather than as Cancelled. The index grows for
        /// every note visited, even ones ProcessNote skips, so the third note visited is reported
        /// as 2.
        /// </summary>
        private void theConverterBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            using (Session lSession = SessionFactory.GetSession()) { 
                using (Database sourceDatabase = lSession.OpenDatabase(theDatabase.FileName)) {
                    int index = 0;
                    if (theCurrentView == null) {
                        sourceDatabase.Foreach(NoteClass.Document, delegate(Note aNote) { if (theConverterBackgroundWorker.CancellationPending) throw new Exception("Aborted by user"); ProcessNote(index, aNote); index++; });
                    } else {
                        View current = sourceDatabase.OpenView(theCurrentView);
                        current.Foreach(delegate(Note aNote) { if (theConverterBackgroundWorker.CancellationPending) throw new Exception("Aborted by user"); ProcessNote(index, aNote); index++; });
                    }
                }
            }        
        }

        /// <summary>
        /// Notes without the content item named in the text box are skipped silently. Only
        /// DreamResponseException is caught here: it shows the response body and moves on, while
        /// any other exception ends the whole run.
        /// </summary>
        private void ProcessNote(int index, Note aNote) {
            try {
                if (aNote.Items.Contains(theItemNameTextBox.Text)) {
                    NoteDekiPage lPage = new NoteDekiPage(aNote, theFormatTextBox.Text);
                    // This one ProcessInfo is reused for every report on this note, with its
                    // Message changed before each ReportProgress.
                    ProcessInfo lInfo = new ProcessInfo(index, lPage, "Start Processing page");
                    theConverterBackgroundWorker.ReportProgress(0, lInfo);
                    
                    // The page is addressed as "=" plus the double-encoded page name under
                    // @api/deki/pages.
                    Plug lPagePlug = theDekiHost.At("@api", "deki", "pages", "=" + Tools.DoubleEncode(lPage.PageName));
                    Plug lContentPlug = lPagePlug.At("contents");
                    if (theSimulationCheckBox.Checked) {
                        lInfo.Message = "Simuating page creation";
                        theConverterBackgroundWorker.ReportProgress(0, lInfo);
                        System.Threading.Thread.Sleep(1000);
                    } else {
                        try {
                            // The GET serves as an existence test: any exception from it, not only
                            // a missing page, leads to the creation branch.
                            DreamMessage lCreateResponse = lPagePlug.Get();
                            lInfo.Message = "Page Exists";
                            theConverterBackgroundWorker.ReportProgress(0, lInfo);
                            lPage.PageId = lCreateResponse.AsDocument()["/page/@id"].Contents;
                        } catch  {
                            lInfo.Message = "Creating page";
                            theConverterBackgroundWorker.ReportProgress(0, lInfo);
                            // Creation posts placeholder text stamped with the current local time
                            // as 14 digits (yyyyMMddHHmmss); the real content replaces it below.
                            // The new id is read from /edit/page/@id.
                            DreamMessage lCreateResponse = lContentPlug.With("edittime", DateTime.Now.ToString("yyyyMMddHHmmss")).Post(DreamMessage.Ok(MimeType.TEXT, new XDoc("h1").Value("Page creation")));
                            lPage.PageId = lCreateResponse.AsDocument()["/edit/page/@id"].Contents;
                        }
                    }

                    lInfo.Message = "Page id is " + lPage.PageId + " loading HTML";
                    theConverterBackgroundWorker.ReportProgress(0, lInfo);

                    // PageId must be set before this call, because lInfo returns as the callback
                    // parameter and ProcessFileReference attaches files to that page id.
                    string content = aNote.Items[theItemNameTextBox.Text].GetHtml(ProcessReference, lInfo);
                    if (theSimulationCheckBox.Checked) {
                        lInfo.Message = "Simulating page content update...";
                        theConverterBackgroundWorker.ReportProgress(0, lInfo);
                    } else {
                        lInfo.Message = "Sending page content...";
                        theConverterBackgroundWorker.ReportProgress(0, lInfo);
                        lContentPlug.With("edittime", DateTime.Now.ToString("yyyyMMddHHmmss")).Post(DreamMessage.Ok(MimeType.TEXT, content));
                    }
                    
                    // The comma-joined string is only for progress messages, so tags a and b show
                    // as "a,b".
                    string[] tags = GetTags(theTagsTextBox.Text, aNote);
                    StringBuilder tagV = new StringBuilder();
                    bool first = true;
                    for (int i = 0; i < tags.Length; i++) {
                        if (!first) tagV.Append(",");
                        tagV.Append(tags[i]);
                        first = false;
                    }

                    if (theSimulationCheckBox.Checked) {
                        lInfo.Message = "Simulating addition of tags " + tagV.ToString();
                        theConverterBackgroundWorker.ReportProgress(0, lInfo);
                    } else {
                        // Builds one tag element with a value attribute per tag. With no tags, an
                        // empty tags document is still PUT.
                        XDoc tagDoc = new XDoc("tags");
                        for (int i = 0; i < tags.Length; i++) {
                            tagDoc.Start("tag").Attr("value", tags[i]).End();
                        }

                        lInfo.Message = "Adding tags " + tagV.ToString();
                        theConverterBackgroundWorker.ReportProgress(0, lInfo);
                        lPagePlug.At("tags").Put(DreamMessage.Ok(tagDoc));
                    }
                }
            } catch (DreamResponseException lEX) {
                MessageBox.Show("An error occured while processing note :" + lEX.Response.AsText());
            }
        }

        /// <summary>
        /// The name comes from the Tags box. An empty name, a missing item, or an item that is
        /// neither a text list nor a single text yields no tags; a text list yields every entry.
        /// </summary>
        private string[] GetTags(string itemName, Note aNote) {
            if (string.IsNullOrEmpty(itemName)) return new string[0];
            if (aNote.Items.Contains(itemName)) {
                Item lTags = aNote.Items[itemName];
                switch (lTags.Type) {
                    case ItemType.TextList: return lTags.GetTextEntries();
                    case ItemType.Text: return new string[] { lTags.GetText() };
                    default: break;
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Called by GetHtml for each reference it meets, and the returned string becomes the link
        /// target. In simulation, and for failures or unknown argument types, it returns an empty
        /// string; errors are shown in a message box first.
        /// </summary>
        private string ProcessReference(EventArgs args) {
            if (theSimulationCheckBox.Checked) return string.Empty;
            try {
                if (args is FileReferenceCallbackEventArgs) {                    
                    return ProcessFileReference((FileReferenceCallbackEventArgs)args);
                } else if (args is NoteReferenceCallbackEventArgs) {
                    Note lNote = ((NoteReferenceCallbackEventArgs)args).Note;
                    string pageName = Tools.GetPageName(theFormatTextBox.Text, lNote);
                    // Note links point to the host URI without credentials plus the page name that
                    // the title format gives for the linked note.
                    return theDekiHost.WithoutCredentials().Uri + "/" + pageName;
                }
            } catch (Exception lEX) {
                MessageBox.Show("An error occured ; " + lEX.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// The attachment goes to the page whose id ProcessNote stored in the ProcessInfo passed as
        /// args.Parameter.
        /// </summary>
        private string ProcessFileReference(FileReferenceCallbackEventArgs args) {
            Plug lAttachmentplug = theDekiHost.At("@api", "deki", "pages", ((ProcessInfo)args.Parameter).Page.PageId, "files");
            ((ProcessInfo)args.Parameter).Message = "Attaching file :" + args.FileName;
            theConverterBackgroundWorker.ReportProgress(0, args.Parameter);
            MimeType lType = MimeType.BINARY;
            // The extension match is case-sensitive, so ".JPG" falls through to the binary type.
            switch (Path.GetExtension(args.FileName)) {
                case ".gif": lType = MimeType.GIF; break;
                case ".jpg": lType = MimeType.JPEG; break;
                case ".bmp": lType = MimeType.BMP; break;
                case ".png": lType = MimeType.PNG; break;
                default: break;
            }
            // The stream is sent with its length, and the response's @id forms the returned file
            // URL @api/deki/files/{id}/={name} on the host without credentials.
            DreamMessage lmsg = lAttachmentplug.At("=" + Tools.DoubleEncode(args.FileName)).Put(DreamMessage.Ok(lType, args.Length, args.Stream));
            return theDekiHost.WithoutCredentials().At("@api", "deki", "files", lmsg.AsDocument()["@id"].Contents, "=" + Tools.DoubleEncode(args.FileName)).Uri.ToString();
        }

        /// <summary>
        /// Runs on the UI thread and ignores states that are not ProcessInfo. The count label shows
        /// the zero-based index, so the first note shows 0.
        /// </summary>
        private void theConverterBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            ProcessInfo lInfo = e.UserState as ProcessInfo;
            if (lInfo != null) {
                thePageNameLabel.Text = lInfo.Page.PageName;
                theCurrentActionLabel.Text = lInfo.Message;
                thePageCountLabel.Text = lInfo.Index.ToString();
            }
        }

        /// <summary>
        /// Carries progress from the worker to the UI; index and page are fixed at construction and
        /// only the message changes.
        /// </summary>
        private class ProcessInfo {
            private NoteDekiPage thePage;
            private string theMessage;
            private int theNoteIndex;
            public ProcessInfo(int noteIndex, NoteDekiPage aPage, string aMessage) {
                theNoteIndex = noteIndex;
                thePage = aPage;
                theMessage = aMessage;
            }
            public int Index {
                get {
                    return theNoteIndex;
                }
            }
            public string Message {
                get {
                    return theMessage;
                }
                set {
                    theMessage = value;
                }
            }
            public NoteDekiPage Page {
                get {
                    return thePage;
                }
            }
        }

        /// <summary>
        /// Runs on both normal end and cancellation; it restores the controls disabled at start and
        /// shows what ended the run when the worker threw, cancellation included.
        /// </summary>
        private void theConverterBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            theSourceGroupBox.Enabled = true;
            theStartConversionButton.Enabled = true;
            theSimulationCheckBox.Enabled = true;
            theProgressBar.Style = ProgressBarStyle.Blocks;
            theStartConversionButton.Text = "Start Conversion";
            if (e.Error != null) {
                MessageBox.Show("The conversion stopped : " + e.Error.Message);
            }
        }

        /// <summary>
        /// Releases designer components if any were created, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the source fields, the simulation box (checked by default), the button and the
        /// progress area, and wires the handlers. The worker is set to report progress and support
        /// cancellation, which ReportProgress and CancelAsync require.
        /// </summary>
        private void InitializeComponent() {
            this.theViewsLabel = new Label();
            this.theProgressBar = new ProgressBar();
            this.groupBox1 = new GroupBox();
            this.thePageCountLabel = new Label();
            this.label4 = new Label();
            this.theCurrentActionLabel = new Label();
            this.label3 = new Label();
            this.thePageNameLabel = new Label();
            this.label2 = new Label();
            this.theStartConversionButton = new Button();
            this.theConverterBackgroundWorker = new BackgroundWorker();
            this.theItemName = new Label();
            this.theItemNameTextBox = new TextBox();
            this.theViewsComboBox = new ComboBox();
            this.theFormatTextBox = new TextBox();
            this.label1 = new Label();
            this.theSourceGroupBox = new GroupBox();
            this.theSimulationCheckBox = new CheckBox();
            this.theTagsTextBox = new TextBox();
            this.label5 = new Label();
            this.groupBox1.SuspendLayout();
            this.theSourceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // theViewsLabel
            // 
            this.theViewsLabel.AutoSize = true;
            this.theViewsLabel.Location = new Point(13, 22);
            this.theViewsLabel.Name = "theViewsLabel";
            this.theViewsLabel.Size = new Size(41, 13);
            this.theViewsLabel.TabIndex = 2;
            this.theViewsLabel.Text = "Views :";
            // 
            // theProgressBar
            // 
            this.theProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theProgressBar.Location = new Point(6, 276);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new Size(685, 23);
            this.theProgressBar.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.thePageCountLabel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.theCurrentActionLabel);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.thePageNameLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(6, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(685, 101);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Page Processing Info";
            // 
            // thePageCountLabel
            // 
            this.thePageCountLabel.AutoSize = true;
            this.thePageCountLabel.Location = new Point(77, 72);
            this.thePageCountLabel.Name = "thePageCountLabel";
            this.thePageCountLabel.Size = new Size(13, 13);
            this.thePageCountLabel.TabIndex = 5;
            this.thePageCountLabel.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 72);
            this.label4.Name = "label4";
            this.label4.Size = new Size(69, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Page Count :";
            // 
            // theCurrentActionLabel
            // 
            this.theCurrentActionLabel.AutoSize = true;
            this.theCurrentActionLabel.Location = new Point(89, 50);
            this.theCurrentActionLabel.Name = "theCurrentActionLabel";
            this.theCurrentActionLabel.Size = new Size(0, 13);
            this.theCurrentActionLabel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Current Action:";
            // 
            // thePageNameLabel
            // 
            this.thePageNameLabel.AutoSize = true;
            this.thePageNameLabel.Location = new Point(84, 27);
            this.thePageNameLabel.Name = "thePageNameLabel";
            this.thePageNameLabel.Size = new Size(0, 13);
            this.thePageNameLabel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Page Name : ";
            // 
            // theStartConversionButton
            // 
            this.theStartConversionButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theStartConversionButton.Location = new Point(86, 131);
            this.theStartConversionButton.Name = "theStartConversionButton";
            this.theStartConversionButton.Size = new Size(605, 23);
            this.theStartConversionButton.TabIndex = 5;
            this.theStartConversionButton.Text = "Start Conversion";
            this.theStartConversionButton.UseVisualStyleBackColor = true;
            this.theStartConversionButton.Click += new EventHandler(this.theStartConvertionButton_Click);
            // 
            // theConverterBackgroundWorker
            // 
            this.theConverterBackgroundWorker.WorkerReportsProgress = true;
            this.theConverterBackgroundWorker.WorkerSupportsCancellation = true;
            this.theConverterBackgroundWorker.DoWork += new DoWorkEventHandler(this.theConverterBackgroundWorker_DoWork);
            this.theConverterBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.theConverterBackgroundWorker_RunWorkerCompleted);
            this.theConverterBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.theConverterBackgroundWorker_ProgressChanged);
            // 
            // theItemName
            // 
            this.theItemName.AutoSize = true;
            this.theItemName.Location = new Point(13, 48);
            this.theItemName.Name = "theItemName";
            this.theItemName.Size = new Size(53, 13);
            this.theItemName.TabIndex = 6;
            this.theItemName.Text = "Content : ";
            // 
            // theItemNameTextBox
            // 
            this.theItemNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theItemNameTextBox.Location = new Point(63, 45);
            this.theItemNameTextBox.Name = "theItemNameTextBox";
            this.theItemNameTextBox.Size = new Size(616, 20);
            this.theItemNameTextBox.TabIndex = 7;
            this.theItemNameTextBox.Text = "Body";
            // 
            // theViewsComboBox
            // 
            this.theViewsComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theViewsComboBox.DisplayMember = "DisplayName";
            this.theViewsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.theViewsComboBox.FormattingEnabled = true;
            this.theViewsComboBox.Location = new Point(63, 19);
            this.theViewsComboBox.Name = "theViewsComboBox";
            this.theViewsComboBox.Size = new Size(616, 21);
            this.theViewsComboBox.TabIndex = 8;
            this.theViewsComboBox.ValueMember = "DisplayName";
            // 
            // theFormatTextBox
            // 
            this.theFormatTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theFormatTextBox.Location = new Point(63, 71);
            this.theFormatTextBox.Name = "theFormatTextBox";
            this.theFormatTextBox.Size = new Size(616, 20);
            this.theFormatTextBox.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Title : ";
            // 
            // theSourceGroupBox
            // 
            this.theSourceGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theSourceGroupBox.Controls.Add(this.theItemNameTextBox);
            this.theSourceGroupBox.Controls.Add(this.theTagsTextBox);
            this.theSourceGroupBox.Controls.Add(this.label5);
            this.theSourceGroupBox.Controls.Add(this.theViewsComboBox);
            this.theSourceGroupBox.Controls.Add(this.theFormatTextBox);
            this.theSourceGroupBox.Controls.Add(this.theViewsLabel);
            this.theSourceGroupBox.Controls.Add(this.label1);
            this.theSourceGroupBox.Controls.Add(this.theItemName);
            this.theSourceGroupBox.Location = new Point(6, 3);
            this.theSourceGroupBox.Name = "theSourceGroupBox";
            this.theSourceGroupBox.Size = new Size(685, 122);
            this.theSourceGroupBox.TabIndex = 11;
            this.theSourceGroupBox.TabStop = false;
            this.theSourceGroupBox.Text = "Source";
            // 
            // theSimulationCheckBox
            // 
            this.theSimulationCheckBox.AutoSize = true;
            this.theSimulationCheckBox.Checked = true;
            this.theSimulationCheckBox.CheckState = CheckState.Checked;
            this.theSimulationCheckBox.Location = new Point(6, 135);
            this.theSimulationCheckBox.Name = "theSimulationCheckBox";
            this.theSimulationCheckBox.Size = new Size(74, 17);
            this.theSimulationCheckBox.TabIndex = 12;
            this.theSimulationCheckBox.Text = "Simulation";
            this.theSimulationCheckBox.UseVisualStyleBackColor = true;
            // 
            // theTagsTextBox
            // 
            this.theTagsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.theTagsTextBox.Location = new Point(63, 97);
            this.theTagsTextBox.Name = "theTagsTextBox";
            this.theTagsTextBox.Size = new Size(616, 20);
            this.theTagsTextBox.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(13, 100);
            this.label5.Name = "label5";
            this.label5.Size = new Size(40, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Tags : ";
            // 
            // ConverterUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.theSimulationCheckBox);
            this.Controls.Add(this.theSourceGroupBox);
            this.Controls.Add(this.theStartConversionButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.theProgressBar);
            this.Name = "ConverterUserControl";
            this.Size = new Size(694, 302);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.theSourceGroupBox.ResumeLayout(false);
            this.theSourceGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
