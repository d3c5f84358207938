/*
 * Holds release candidates and a modal picker for them. The caller populates the form before
 * showing it. Names go in list order, so the list box index is also the index into the caller's
 * list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MBMashUpPlugin
{
    /// <summary>
    /// A release that a PUID's track appears on.
    /// </summary>
    public class ReleaseMBID
    {
        public string MBID;
        public string Name;
        /// <summary>
        /// Taken from the track-list offset, or 0 when the offset is missing.
        /// </summary>
        public int TrackOffset;
    }

    /// <summary>
    /// Lets the user pick one of several releases: OK hands back the selected one.
    /// </summary>
    public class SelectReleaseForm : Form
    {
        ListBox releases = new ListBox();

        public SelectReleaseForm()
        {
            Text = "Select the release";
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Bottom;
            releases.Dock = DockStyle.Fill;
            Controls.Add(releases);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void populate(List<ReleaseMBID> releasesList)
        {
            foreach (ReleaseMBID release in releasesList)
            {
                releases.Items.Add(release.Name);
            }
        }

        public int selectedIndex()
        {
            // Returns -1 when nothing is selected, even after OK. The caller treats that as no
            // choice.
            return releases.SelectedIndex;
        }
    }
}
