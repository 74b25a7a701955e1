/*
 * Holds checkboxes and a score-type list for test results options, each control named with the
 * sync_attribute_ prefix. Two CheckedChanged handlers keep dependent controls enabled only while
 * their parent checkbox is checked.
 */
using System;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class TestResultsDialogPage : Dialog
    {
        private GroupBox groupBox3;
        private CheckBox sync_attribute_ShowQuestions;
        private CheckBox sync_attribute_ShowScore;
        private CheckBox sync_attribute_ShowUserAnswers;
        private CheckBox sync_attribute_ShowCorrectAnswers;
        private CheckBox sync_attribute_ShowQuestionFeedback;
        private ComboBox sync_attribute_ScoreType;
        private CheckBox sync_attribute_ShowPassFail;

        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.sync_attribute_ScoreType = new System.Windows.Forms.ComboBox();
            this.sync_attribute_ShowQuestionFeedback = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ShowCorrectAnswers = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ShowQuestions = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ShowUserAnswers = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ShowScore = new System.Windows.Forms.CheckBox();
            this.sync_attribute_ShowPassFail = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox3.Controls.Add(this.sync_attribute_ScoreType);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowQuestionFeedback);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowCorrectAnswers);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowQuestions);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowUserAnswers);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowScore);
            this.groupBox3.Controls.Add(this.sync_attribute_ShowPassFail);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(500, 368);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Test Results Options";
            // 
            // sync_attribute_ScoreType
            // 
            this.sync_attribute_ScoreType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_ScoreType.FormattingEnabled = true;
            this.sync_attribute_ScoreType.Location = new System.Drawing.Point(32, 61);
            this.sync_attribute_ScoreType.Name = "sync_attribute_ScoreType";
            this.sync_attribute_ScoreType.Size = new System.Drawing.Size(121, 21);
            this.sync_attribute_ScoreType.TabIndex = 7;
            // 
            // sync_attribute_ShowQuestionFeedback
            // 
            this.sync_attribute_ShowQuestionFeedback.AutoSize = true;
            this.sync_attribute_ShowQuestionFeedback.Checked = true;
            this.sync_attribute_ShowQuestionFeedback.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowQuestionFeedback.Location = new System.Drawing.Point(32, 149);
            this.sync_attribute_ShowQuestionFeedback.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowQuestionFeedback.Name = "sync_attribute_ShowQuestionFeedback";
            this.sync_attribute_ShowQuestionFeedback.Size = new System.Drawing.Size(149, 17);
            this.sync_attribute_ShowQuestionFeedback.TabIndex = 5;
            this.sync_attribute_ShowQuestionFeedback.Text = "Show Question Feedback";
            // 
            // sync_attribute_ShowCorrectAnswers
            // 
            this.sync_attribute_ShowCorrectAnswers.AutoSize = true;
            this.sync_attribute_ShowCorrectAnswers.Checked = true;
            this.sync_attribute_ShowCorrectAnswers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowCorrectAnswers.Location = new System.Drawing.Point(32, 128);
            this.sync_attribute_ShowCorrectAnswers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowCorrectAnswers.Name = "sync_attribute_ShowCorrectAnswers";
            this.sync_attribute_ShowCorrectAnswers.Size = new System.Drawing.Size(133, 17);
            this.sync_attribute_ShowCorrectAnswers.TabIndex = 4;
            this.sync_attribute_ShowCorrectAnswers.Text = "Show Correct Answers";
            // 
            // sync_attribute_ShowQuestions
            // 
            this.sync_attribute_ShowQuestions.AutoSize = true;
            this.sync_attribute_ShowQuestions.Checked = true;
            this.sync_attribute_ShowQuestions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowQuestions.Location = new System.Drawing.Point(13, 86);
            this.sync_attribute_ShowQuestions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowQuestions.Name = "sync_attribute_ShowQuestions";
            this.sync_attribute_ShowQuestions.Size = new System.Drawing.Size(103, 17);
            this.sync_attribute_ShowQuestions.TabIndex = 2;
            this.sync_attribute_ShowQuestions.Text = "Show Questions";
            this.sync_attribute_ShowQuestions.CheckedChanged += new System.EventHandler(this.sync_attribute_ShowQuestions_CheckedChanged);
            // 
            // sync_attribute_ShowUserAnswers
            // 
            this.sync_attribute_ShowUserAnswers.AutoSize = true;
            this.sync_attribute_ShowUserAnswers.Checked = true;
            this.sync_attribute_ShowUserAnswers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowUserAnswers.Location = new System.Drawing.Point(32, 107);
            this.sync_attribute_ShowUserAnswers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowUserAnswers.Name = "sync_attribute_ShowUserAnswers";
            this.sync_attribute_ShowUserAnswers.Size = new System.Drawing.Size(121, 17);
            this.sync_attribute_ShowUserAnswers.TabIndex = 3;
            this.sync_attribute_ShowUserAnswers.Text = "Show User Answers";
            // 
            // sync_attribute_ShowScore
            // 
            this.sync_attribute_ShowScore.AutoSize = true;
            this.sync_attribute_ShowScore.Checked = true;
            this.sync_attribute_ShowScore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowScore.Location = new System.Drawing.Point(13, 40);
            this.sync_attribute_ShowScore.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowScore.Name = "sync_attribute_ShowScore";
            this.sync_attribute_ShowScore.Size = new System.Drawing.Size(84, 17);
            this.sync_attribute_ShowScore.TabIndex = 1;
            this.sync_attribute_ShowScore.Text = "Show Score";
            this.sync_attribute_ShowScore.CheckedChanged += new System.EventHandler(this.sync_attribute_ShowScore_CheckedChanged);
            // 
            // sync_attribute_ShowPassFail
            // 
            this.sync_attribute_ShowPassFail.AutoSize = true;
            this.sync_attribute_ShowPassFail.Checked = true;
            this.sync_attribute_ShowPassFail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_ShowPassFail.Location = new System.Drawing.Point(13, 19);
            this.sync_attribute_ShowPassFail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.sync_attribute_ShowPassFail.Name = "sync_attribute_ShowPassFail";
            this.sync_attribute_ShowPassFail.Size = new System.Drawing.Size(100, 17);
            this.sync_attribute_ShowPassFail.TabIndex = 0;
            this.sync_attribute_ShowPassFail.Text = "Show Passed / Failed";
            // 
            // TestResultsDialogPage
            // 
            this.ClientSize = new System.Drawing.Size(524, 451);
            this.Controls.Add(this.groupBox3);
            this.Name = "TestResultsDialogPage";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        public TestResultsDialogPage()
        {
            this.InitializeComponent();

            // The list holds two entries keyed by the LmsTestResultsScoreType names, and index 0
            // selects Percentage.
            this.ClearList(this.sync_attribute_ScoreType);
            this.AddList(this.sync_attribute_ScoreType, LmsTestResultsScoreType.Percentage.ToString(), S.Get(318, "Percentage Correct"));
            this.AddList(this.sync_attribute_ScoreType, LmsTestResultsScoreType.Number.ToString(), S.Get(319, "Total Correct"));

            this.sync_attribute_ScoreType.SelectedIndex = 0;
        }

        /// <summary>
        /// Disabled children keep their checked state. InitializeComponent sets Checked = true
        /// before it attaches this handler, so the starting enabled state relies on the default
        /// Enabled = true.
        /// </summary>
        private void sync_attribute_ShowQuestions_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = this.sync_attribute_ShowQuestions.Checked;
            this.sync_attribute_ShowUserAnswers.Enabled = isChecked;
            this.sync_attribute_ShowCorrectAnswers.Enabled = isChecked;
            this.sync_attribute_ShowQuestionFeedback.Enabled = isChecked;
        }

        /// <summary>
        /// The score type is only selectable while Show Score is checked.
        /// </summary>
        private void sync_attribute_ShowScore_CheckedChanged(object sender, EventArgs e)
        {
            this.sync_attribute_ScoreType.Enabled = this.sync_attribute_ShowScore.Checked;
        }
    }
}
