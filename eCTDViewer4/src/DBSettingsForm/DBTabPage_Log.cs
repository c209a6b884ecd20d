/*
 * "System Log" page of the settings dialog. It holds the one log option the configuration has,
 * ConfigParam.SavePDFLog: when it is on, every PDF that PDFView opens writes a log and a crash log
 * into the logs folder. InitConfig reads the option into the check box and SaveConfig writes it
 * back; the dialog calls both like on its other pages.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBSettingsForm
{
    public class DBTabPage_Log : UserControl
    {
        private UCL_TableTitle ucL_TableTitle1;
        private CheckBox ckb_SavePDFLog;

        public DBTabPage_Log()
        {
            InitializeComponent();
        }

        public void InitConfig()
        {
            ckb_SavePDFLog.Checked = ECTDSettings.configParam.SavePDFLog;
        }

        public void SaveConfig()
        {
            ECTDSettings.configParam.SavePDFLog = ckb_SavePDFLog.Checked;
        }

        public void ChangeFormLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        private void InitializeComponent()
        {
            this.ucL_TableTitle1 = new UCL_TableTitle();
            this.ckb_SavePDFLog = new CheckBox();
            this.SuspendLayout();
            // ucL_TableTitle1
            this.ucL_TableTitle1.BackColor = Color.White;
            this.ucL_TableTitle1.Location = new Point(0, 0);
            this.ucL_TableTitle1.Name = "ucL_TableTitle1";
            this.ucL_TableTitle1.Size = new Size(680, 30);
            this.ucL_TableTitle1.TabStop = false;
            this.ucL_TableTitle1.TitleTag = "tsLogger";
            this.ucL_TableTitle1.TitleText = "System Log";
            // ckb_SavePDFLog
            this.ckb_SavePDFLog.AutoSize = true;
            this.ckb_SavePDFLog.Location = new Point(20, 40);
            this.ckb_SavePDFLog.Name = "ckb_SavePDFLog";
            this.ckb_SavePDFLog.TabIndex = 0;
            this.ckb_SavePDFLog.Text = "Save a log file for every PDF document that is opened.";
            this.ckb_SavePDFLog.UseVisualStyleBackColor = true;
            // DBTabPage_Log
            this.BackColor = Color.White;
            this.Controls.Add(this.ckb_SavePDFLog);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Name = "DBTabPage_Log";
            this.Size = new Size(680, 539);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
