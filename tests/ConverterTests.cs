/*
 * xUnit makes a new instance for each test, so the constructor and Dispose give every test a fresh
 * form, database and server. A test drives the control only through its child controls, found by
 * name. Run and WaitForEnd then pump the form's messages on the test thread until the start button
 * reads "Start Conversion" again. Results are checked on the server's in-memory pages, in the
 * order they were made, and on the control's labels.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ASK.Notes;
using DekiWiki;
using Xunit;

namespace ASK.Notes2DekiwikiConverter.Tests {
    /// <summary>
    /// Each test runs the converter in a shown form, as Program joins it, on the sample database and
    /// against the stand-in wiki server at the default DekiwikiUrl.
    /// </summary>
    public class ConverterTests : IDisposable {
        private Form theForm = new Form();
        private ConverterUserControl theConverter = new ConverterUserControl();
        private DekiWikiServer theServer;

        public ConverterTests() {
            // The test thread gets no context from Application.Run, so a Windows Forms context is
            // installed; anything posted to it runs on this thread when WaitForEnd pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            theConverter.Database = SessionFactory.GetSession().OpenDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml"));
            theForm.Controls.Add(theConverter);
            theForm.Show();
            StartServer("password");
        }

        public void Dispose() {
            // Stopping the server frees the prefix on port 8081 for the next test's server, and
            // for the restart in AnErrorAnswerIsShownInAMessageBox.
            theServer.Stop();
            theForm.Close();
        }

        private void StartServer(string aPassword) {
            theServer = new DekiWikiServer("http://localhost:8081/", "admin", aPassword);
            theServer.Start();
        }

        private T Find<T>(string aName) where T : Control {
            // This searches all nested controls; a name that is not found throws
            // IndexOutOfRangeException rather than giving null.
            return (T)theConverter.Controls.Find(aName, true)[0];
        }

        /// <summary>
        /// Fills the boxes, clicks the button and pumps messages until the run is over; gives the
        /// number of message boxes it closed on the way.
        /// </summary>
        private int Run(bool aSimulation, string aTags) {
            Find<CheckBox>("theSimulationCheckBox").Checked = aSimulation;
            Find<TextBox>("theFormatTextBox").Text = "KB {Subject}";
            Find<TextBox>("theTagsTextBox").Text = aTags;
            Find<Button>("theStartConversionButton").PerformClick();
            return WaitForEnd();
        }

        private int WaitForEnd() {
            int lBoxes = 0;
            // A timer closes the boxes, since a box shown on this thread runs its own message loop.
            System.Windows.Forms.Timer lCloser = new System.Windows.Forms.Timer();
            lCloser.Interval = 10;
            // Each tick closes at most one form other than the test's own: the last one found
            // among the open forms.
            lCloser.Tick += delegate {
                Form lBox = null;
                foreach (Form lOpen in Application.OpenForms) {
                    if (lOpen != theForm) lBox = lOpen;
                }
                if (lBox != null) {
                    lBox.Close();
                    lBoxes++;
                }
            };
            lCloser.Start();
            DateTime lEnd = DateTime.Now.AddSeconds(60);
            // The loop needs the click to have already changed the button's caption; if the
            // caption still reads "Start Conversion", the wait ends at once. After 60 seconds it
            // gives up without failing, and the asserts that follow see whatever state was
            // reached.
            while (Find<Button>("theStartConversionButton").Text != "Start Conversion" && DateTime.Now < lEnd) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            lCloser.Dispose();
            return lBoxes;
        }

        private string[] Titles() {
            // Titles come in the order the server made the pages, which is also the order of their
            // ids.
            return theServer.Pages.ConvertAll<string>(delegate(DekiWikiServer.Page aPage) { return aPage.Title; }).ToArray();
        }

        [Fact]
        public void ViewsBoxListsTheViewsByName() {
            ComboBox lViews = Find<ComboBox>("theViewsComboBox");
            Assert.Equal(new string[] { "By topic", "Recent" }, new string[] { lViews.GetItemText(lViews.Items[0]), lViews.GetItemText(lViews.Items[1]) });
        }

        [Fact]
        public void EveryDocumentWithTheContentItemBecomesAPage() {
            Assert.Equal(0, Run(false, ""));
            // The form note and the note without a Body make no page.
            Assert.Equal(new string[] { "KB Welcome", "KB FAQ", "KB Release notes" }, Titles());
            Assert.Equal("<h2>Questions</h2><p>Ask the team.</p>", theServer.FindPage("=KB FAQ").Contents);
        }

        [Fact]
        public void OnlyTheNotesOfTheChosenViewBecomePages() {
            // Index 0 is "By topic", as the first test shows; the pages follow that view's order,
            // FAQ before Welcome.
            Find<ComboBox>("theViewsComboBox").SelectedIndex = 0;
            Run(false, "");
            Assert.Equal(new string[] { "KB FAQ", "KB Welcome" }, Titles());
        }

        [Fact]
        public void ASecondRunUpdatesThePages() {
            Run(false, "");
            theServer.FindPage("=KB FAQ").Contents = "changed";
            Run(false, "");
            Assert.Equal(new string[] { "KB Welcome", "KB FAQ", "KB Release notes" }, Titles());
            // The server's POST to an existing title edits that page, so the FAQ keeps id 2 and
            // its contents are written again over "changed".
            Assert.Equal(2, theServer.FindPage("=KB FAQ").Id);
            Assert.Equal("<h2>Questions</h2><p>Ask the team.</p>", theServer.FindPage("=KB FAQ").Contents);
        }

        [Fact]
        public void AttachmentsAreUploadedAndLinksPointToThePages() {
            Run(false, "");
            DekiWikiServer.Page lWelcome = theServer.FindPage("=KB Welcome");
            Assert.Equal("logo.png", lWelcome.Files[0].Name);
            Assert.Equal("image/png", lWelcome.Files[0].ContentType);
            Assert.Equal(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNQSFgAAAHEASFiX4r9AAAAAElFTkSuQmCC"), lWelcome.Files[0].Data);
            // The file link uses id 1, which this test's fresh server gave the first upload; the
            // note link uses the linked page's title, not encoded.
            Assert.Equal("<p>See <a href=\"http://localhost:8081/@api/deki/files/1/=logo.png\">logo.png</a> and <a href=\"http://localhost:8081/KB FAQ\">the FAQ</a>.</p>", lWelcome.Contents);
            Assert.Equal("application/octet-stream", theServer.FindPage("=KB Release notes").Files[0].ContentType);
        }

        [Fact]
        public void TagsComeFromTheTagsItem() {
            Run(false, "Categories");
            Assert.Equal(new string[] { "intro", "news" }, theServer.FindPage("=KB Welcome").Tags.ToArray());
            Assert.Equal(new string[] { "help" }, theServer.FindPage("=KB FAQ").Tags.ToArray());
            Run(false, "");
            Assert.Empty(theServer.FindPage("=KB Welcome").Tags);
        }

        [Fact]
        public void SimulationReportsEachStepAndSendsNothing() {
            Run(true, "Categories");
            Assert.Empty(theServer.Pages);
            // With nothing sent, the labels still show the last note's page name and action when
            // the run ends.
            Assert.Equal("KB Release notes", Find<Label>("thePageNameLabel").Text);
            Assert.Equal("Simulating addition of tags news,release", Find<Label>("theCurrentActionLabel").Text);
            Assert.Equal("2", Find<Label>("thePageCountLabel").Text);
        }

        [Fact]
        public void ASecondClickCancelsTheRun() {
            // Simulation, as the box starts, takes a second a note, so the run is still going.
            Find<TextBox>("theFormatTextBox").Text = "KB {Subject}";
            Find<Button>("theStartConversionButton").PerformClick();
            Find<Button>("theStartConversionButton").PerformClick();
            // The box tells the user that the run was stopped.
            Assert.Equal(1, WaitForEnd());
            // Release notes is the last page of a full run, so a label still on another name shows
            // that the run stopped early.
            Assert.NotEqual("KB Release notes", Find<Label>("thePageNameLabel").Text);
            Assert.True(Find<GroupBox>("theSourceGroupBox").Enabled && Find<CheckBox>("theSimulationCheckBox").Enabled);
        }

        [Fact]
        public void AnErrorAnswerIsShownInAMessageBox() {
            // The new server expects "another password", so the credentials accepted in the other
            // tests now get 401 on each request, and no page is made.
            theServer.Stop();
            StartServer("another password");
            Assert.Equal(3, Run(false, ""));
            Assert.Empty(theServer.Pages);
        }
    }
}
