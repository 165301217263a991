namespace Ixdalin.HistoryViewer.UI
{
    partial class CFindDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFindDialog));
            this.FindBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_olblFindIn = new System.Windows.Forms.Label();
            this.m_olblFindWhat = new System.Windows.Forms.Label();
            this.m_ocmbFind = new System.Windows.Forms.ComboBox();
            this.m_obtnClearAll = new System.Windows.Forms.Button();
            this.m_obtnSelectAll = new System.Windows.Forms.Button();
            this.m_ogbFindOptions = new System.Windows.Forms.GroupBox();
            this.m_ocbContinueWith = new System.Windows.Forms.CheckBox();
            this.m_oSearchHidden = new System.Windows.Forms.CheckBox();
            this.m_ocbSearchUp = new System.Windows.Forms.CheckBox();
            this.m_ocbMatchWholeWrd = new System.Windows.Forms.CheckBox();
            this.m_ocbMatchCase = new System.Windows.Forms.CheckBox();
            this.m_oclbLookIn = new System.Windows.Forms.ListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_obtnFindNext = new System.Windows.Forms.Button();
            this.m_obtnHighlightAll = new System.Windows.Forms.Button();
            this.m_obtnShowMatching = new System.Windows.Forms.Button();
            this.m_obtnRemoveHighlighting = new System.Windows.Forms.Button();
            this.m_obtnUndoSearch = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.m_ogbFindOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // FindBackgroundWorker
            // 
            this.FindBackgroundWorker.WorkerReportsProgress = true;
            this.FindBackgroundWorker.WorkerSupportsCancellation = true;
            this.FindBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FindBackgroundWorker_DoWork);
            this.FindBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FindBackgroundWorker_RunWorkerCompleted);
            this.FindBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FindBackgroundWorker_ProgressChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.m_obtnClearAll);
            this.panel3.Controls.Add(this.m_obtnSelectAll);
            this.panel3.Controls.Add(this.m_ogbFindOptions);
            this.panel3.Controls.Add(this.m_oclbLookIn);
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.m_olblFindIn);
            this.panel4.Controls.Add(this.m_olblFindWhat);
            this.panel4.Controls.Add(this.m_ocmbFind);
            this.panel4.Name = "panel4";
            // 
            // m_olblFindIn
            // 
            resources.ApplyResources(this.m_olblFindIn, "m_olblFindIn");
            this.m_olblFindIn.Name = "m_olblFindIn";
            // 
            // m_olblFindWhat
            // 
            resources.ApplyResources(this.m_olblFindWhat, "m_olblFindWhat");
            this.m_olblFindWhat.Name = "m_olblFindWhat";
            // 
            // m_ocmbFind
            // 
            resources.ApplyResources(this.m_ocmbFind, "m_ocmbFind");
            this.m_ocmbFind.FormattingEnabled = true;
            this.m_ocmbFind.Name = "m_ocmbFind";
            this.m_ocmbFind.DropDown += new System.EventHandler(this.m_ocmbFind_DropDown);
            this.m_ocmbFind.TextChanged += new System.EventHandler(this.m_ocmbFind_TextChanged);
            // 
            // m_obtnClearAll
            // 
            resources.ApplyResources(this.m_obtnClearAll, "m_obtnClearAll");
            this.m_obtnClearAll.Name = "m_obtnClearAll";
            this.m_obtnClearAll.UseVisualStyleBackColor = true;
            this.m_obtnClearAll.Click += new System.EventHandler(this.m_obtnClearAll_Click);
            // 
            // m_obtnSelectAll
            // 
            resources.ApplyResources(this.m_obtnSelectAll, "m_obtnSelectAll");
            this.m_obtnSelectAll.Name = "m_obtnSelectAll";
            this.m_obtnSelectAll.UseVisualStyleBackColor = true;
            this.m_obtnSelectAll.Click += new System.EventHandler(this.m_obtnSelectAll_Click);
            // 
            // m_ogbFindOptions
            // 
            resources.ApplyResources(this.m_ogbFindOptions, "m_ogbFindOptions");
            this.m_ogbFindOptions.Controls.Add(this.m_ocbContinueWith);
            this.m_ogbFindOptions.Controls.Add(this.m_oSearchHidden);
            this.m_ogbFindOptions.Controls.Add(this.m_ocbSearchUp);
            this.m_ogbFindOptions.Controls.Add(this.m_ocbMatchWholeWrd);
            this.m_ogbFindOptions.Controls.Add(this.m_ocbMatchCase);
            this.m_ogbFindOptions.Name = "m_ogbFindOptions";
            this.m_ogbFindOptions.TabStop = false;
            // 
            // m_ocbContinueWith
            // 
            resources.ApplyResources(this.m_ocbContinueWith, "m_ocbContinueWith");
            this.m_ocbContinueWith.Name = "m_ocbContinueWith";
            this.m_ocbContinueWith.UseVisualStyleBackColor = true;
            this.m_ocbContinueWith.CheckStateChanged += new System.EventHandler(this.m_ocbMatchCase_CheckedChanged);
            // 
            // m_oSearchHidden
            // 
            resources.ApplyResources(this.m_oSearchHidden, "m_oSearchHidden");
            this.m_oSearchHidden.Name = "m_oSearchHidden";
            this.m_oSearchHidden.UseVisualStyleBackColor = true;
            this.m_oSearchHidden.CheckedChanged += new System.EventHandler(this.m_ocbMatchCase_CheckedChanged);
            // 
            // m_ocbSearchUp
            // 
            resources.ApplyResources(this.m_ocbSearchUp, "m_ocbSearchUp");
            this.m_ocbSearchUp.Name = "m_ocbSearchUp";
            this.m_ocbSearchUp.UseVisualStyleBackColor = true;
            this.m_ocbSearchUp.CheckedChanged += new System.EventHandler(this.m_ocbMatchCase_CheckedChanged);
            // 
            // m_ocbMatchWholeWrd
            // 
            resources.ApplyResources(this.m_ocbMatchWholeWrd, "m_ocbMatchWholeWrd");
            this.m_ocbMatchWholeWrd.Name = "m_ocbMatchWholeWrd";
            this.m_ocbMatchWholeWrd.UseVisualStyleBackColor = true;
            this.m_ocbMatchWholeWrd.CheckedChanged += new System.EventHandler(this.m_ocbMatchCase_CheckedChanged);
            // 
            // m_ocbMatchCase
            // 
            resources.ApplyResources(this.m_ocbMatchCase, "m_ocbMatchCase");
            this.m_ocbMatchCase.Name = "m_ocbMatchCase";
            this.m_ocbMatchCase.UseVisualStyleBackColor = true;
            this.m_ocbMatchCase.CheckedChanged += new System.EventHandler(this.m_ocbMatchCase_CheckedChanged);
            // 
            // m_oclbLookIn
            // 
            resources.ApplyResources(this.m_oclbLookIn, "m_oclbLookIn");
            this.m_oclbLookIn.AutoArrange = false;
            this.m_oclbLookIn.CheckBoxes = true;
            this.m_oclbLookIn.HideSelection = false;
            this.m_oclbLookIn.Name = "m_oclbLookIn";
            this.m_oclbLookIn.UseCompatibleStateImageBehavior = false;
            this.m_oclbLookIn.View = System.Windows.Forms.View.List;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.m_obtnHighlightAll);
            this.panel2.Controls.Add(this.m_obtnShowMatching);
            this.panel2.Controls.Add(this.m_obtnRemoveHighlighting);
            this.panel2.Controls.Add(this.m_obtnUndoSearch);
            this.panel2.Name = "panel2";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.m_obtnFindNext);
            this.panel5.Name = "panel5";
            // 
            // m_obtnFindNext
            // 
            resources.ApplyResources(this.m_obtnFindNext, "m_obtnFindNext");
            this.m_obtnFindNext.Name = "m_obtnFindNext";
            this.m_obtnFindNext.UseVisualStyleBackColor = true;
            this.m_obtnFindNext.Click += new System.EventHandler(this.m_obtnFindNext_Click);
            // 
            // m_obtnHighlightAll
            // 
            resources.ApplyResources(this.m_obtnHighlightAll, "m_obtnHighlightAll");
            this.m_obtnHighlightAll.Name = "m_obtnHighlightAll";
            this.m_obtnHighlightAll.UseVisualStyleBackColor = true;
            this.m_obtnHighlightAll.Click += new System.EventHandler(this.m_obtnHighlightAll_Click);
            // 
            // m_obtnShowMatching
            // 
            resources.ApplyResources(this.m_obtnShowMatching, "m_obtnShowMatching");
            this.m_obtnShowMatching.Name = "m_obtnShowMatching";
            this.m_obtnShowMatching.UseVisualStyleBackColor = true;
            this.m_obtnShowMatching.Click += new System.EventHandler(this.m_obtnShowMatching_Click);
            // 
            // m_obtnRemoveHighlighting
            // 
            resources.ApplyResources(this.m_obtnRemoveHighlighting, "m_obtnRemoveHighlighting");
            this.m_obtnRemoveHighlighting.Name = "m_obtnRemoveHighlighting";
            this.m_obtnRemoveHighlighting.UseVisualStyleBackColor = true;
            this.m_obtnRemoveHighlighting.Click += new System.EventHandler(this.m_obtnRemoveHighlighting_Click);
            // 
            // m_obtnUndoSearch
            // 
            resources.ApplyResources(this.m_obtnUndoSearch, "m_obtnUndoSearch");
            this.m_obtnUndoSearch.Name = "m_obtnUndoSearch";
            this.m_obtnUndoSearch.UseVisualStyleBackColor = true;
            this.m_obtnUndoSearch.Click += new System.EventHandler(this.m_obtnUndoSearch_Click);
            // 
            // CFindDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(60, 34);
            this.Name = "CFindDialog";
            this.Load += new System.EventHandler(this.CFindDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.m_ogbFindOptions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker FindBackgroundWorker;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_obtnHighlightAll;
        private System.Windows.Forms.Button m_obtnShowMatching;
        private System.Windows.Forms.Button m_obtnRemoveHighlighting;
        private System.Windows.Forms.Button m_obtnUndoSearch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox m_ogbFindOptions;
        private System.Windows.Forms.CheckBox m_ocbContinueWith;
        private System.Windows.Forms.CheckBox m_oSearchHidden;
        private System.Windows.Forms.CheckBox m_ocbSearchUp;
        private System.Windows.Forms.CheckBox m_ocbMatchWholeWrd;
        private System.Windows.Forms.CheckBox m_ocbMatchCase;
        private System.Windows.Forms.ListView m_oclbLookIn;
        private System.Windows.Forms.Button m_obtnClearAll;
        private System.Windows.Forms.Button m_obtnSelectAll;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox m_ocmbFind;
        private System.Windows.Forms.Label m_olblFindWhat;
        private System.Windows.Forms.Label m_olblFindIn;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button m_obtnFindNext;
    }
}
