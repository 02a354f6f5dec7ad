/*
 * A modal dialog for choosing an earlier installed product of the current language and the groups
 * of settings to carry over from it, before the transfer dialog opens. The context constructor
 * localizes the controls, tags each settings checkbox with its FileType bits and hooks it to
 * MigConfigChanged, then fills the product list, enables only the boxes the chosen version can
 * supply and loads the defaults. All state lives in m_migCtx.MigrationConfig: each box change
 * edits it and RefreshMigrateSelection(true) writes it back to every box and to Select all. On Ok,
 * Migrate rebuilds the config from the boxes, records the source version and shows the transfer
 * dialog.
 */
#region
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZwBase;
using ZwMigRes;
using ZwWinBase.FileSystem;
using ZalraTia;
#endregion

namespace WelroVex {
    /// <summary>
    /// Dialog for choosing an earlier installed version of the same language and the setting groups
    /// to migrate from it. The selection lives in m_migCtx.MigrationConfig, and the checkboxes
    /// mirror it.
    /// </summary>
    public class frmMigrate : Form, IMigratorGUI {
        #region controls
        private IContainer components;
        private ComboBox cbInstalledProducts;
        private Label labInstalledProducts;
        private CheckBox chbMigMenu;
        private GroupBox grpMigFlags;
        private CheckBox chbCmdAlias;
        private CheckBox chbToolpalette;
        private CheckBox chbLinetype;
        private CheckBox chbPatternType;
        private CheckBox chbPlotConfig;
        private CheckBox chbPrintStyle;
        private CheckBox chbFontAndShape;
        private CheckBox chbPlotstamp;
        private CheckBox chbFontReplaceMapping;
        private CheckBox chbMLineStyle;
        private CheckBox chbStarupSuite;
        private CheckBox chbDWGTemplate;
        private CheckBox chbScaleDef;
        private GroupBox grpUsage;
        private GroupBox grpOtherSettngs;
        private GroupBox grpPlotSettings;
        private GroupBox grpGraphicDefFiles;
        private GroupBox grpGUISettings;
        private Button btnOk;
        private Button btnCancel;
        private Label labMigratePrompt;
        private Button btnHelp;
        private Label labCancelMigratePrompt;
        private CheckBox chbSelectAll;
        #endregion
        private CheckBox chbCustomDic;
        private CheckBox chbCUIX;

        /// <summary>
        /// Shared migration context, assigned only by the context constructor; every method that
        /// reads or changes the selection goes through its MigrationConfig.
        /// </summary>
        private ZaldeLixMigrateContext m_migCtx;
        /// <summary>
        /// False only while code sets chbSelectAll itself, so chbSelectAll_CheckedChanged treats
        /// that change as not made by the user.
        /// </summary>
        private bool m_bUserCheckSelAll = true;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: five group boxes nest inside grpMigFlags and the settings
        /// checkboxes nest inside those groups. Layout stays suspended until every control is
        /// added. The texts set here are fallbacks that LoadDialogResources replaces. Only the
        /// product list, Select all and the three buttons get handlers here; the settings boxes are
        /// hooked later in InitCheckButtonEventHandler, once their tags exist.
        /// </summary>
        private void InitializeComponent() {
            cbInstalledProducts = new ComboBox();
            labInstalledProducts = new Label();
            chbMigMenu = new CheckBox();
            grpMigFlags = new GroupBox();
            grpUsage = new GroupBox();
            chbCmdAlias = new CheckBox();
            chbStarupSuite = new CheckBox();
            chbDWGTemplate = new CheckBox();
            chbFontReplaceMapping = new CheckBox();
            grpOtherSettngs = new GroupBox();
            chbCustomDic = new CheckBox();
            chbScaleDef = new CheckBox();
            grpPlotSettings = new GroupBox();
            chbPlotConfig = new CheckBox();
            chbPlotstamp = new CheckBox();
            chbPrintStyle = new CheckBox();
            grpGraphicDefFiles = new GroupBox();
            chbFontAndShape = new CheckBox();
            chbLinetype = new CheckBox();
            chbPatternType = new CheckBox();
            chbMLineStyle = new CheckBox();
            grpGUISettings = new GroupBox();
            chbCUIX = new CheckBox();
            chbToolpalette = new CheckBox();
            chbSelectAll = new CheckBox();
            btnOk = new Button();
            btnCancel = new Button();
            labMigratePrompt = new Label();
            btnHelp = new Button();
            labCancelMigratePrompt = new Label();
            grpMigFlags.SuspendLayout();
            grpUsage.SuspendLayout();
            grpOtherSettngs.SuspendLayout();
            grpPlotSettings.SuspendLayout();
            grpGraphicDefFiles.SuspendLayout();
            grpGUISettings.SuspendLayout();
            SuspendLayout();
            // cbInstalledProducts
            cbInstalledProducts.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInstalledProducts.FormattingEnabled = true;
            cbInstalledProducts.Location = new Point(152, 70);
            cbInstalledProducts.Name = "cbInstalledProducts";
            cbInstalledProducts.Size = new Size(390, 20);
            cbInstalledProducts.TabIndex = 0;
            cbInstalledProducts.SelectedIndexChanged += cbInstalledProducts_SelectedIndexChanged;
            // labInstalledProducts
            labInstalledProducts.Location = new Point(12, 77);
            labInstalledProducts.Name = "labInstalledProducts";
            labInstalledProducts.Size = new Size(134, 13);
            labInstalledProducts.TabIndex = 1;
            labInstalledProducts.Text = "Migrate from:";
            // chbMigMenu
            chbMigMenu.AutoSize = true;
            chbMigMenu.Location = new Point(6, 20);
            chbMigMenu.Name = "chbMigMenu";
            chbMigMenu.Size = new Size(96, 16);
            chbMigMenu.TabIndex = 2;
            chbMigMenu.Text = "Classic menu";
            chbMigMenu.UseVisualStyleBackColor = true;
            // grpMigFlags
            grpMigFlags.Controls.Add(grpUsage);
            grpMigFlags.Controls.Add(grpOtherSettngs);
            grpMigFlags.Controls.Add(grpPlotSettings);
            grpMigFlags.Controls.Add(grpGraphicDefFiles);
            grpMigFlags.Controls.Add(grpGUISettings);
            grpMigFlags.Location = new Point(14, 108);
            grpMigFlags.Name = "grpMigFlags";
            grpMigFlags.Size = new Size(528, 302);
            grpMigFlags.TabIndex = 3;
            grpMigFlags.TabStop = false;
            grpMigFlags.Text = "Migrate following settings:";
            // grpUsage
            grpUsage.Controls.Add(chbCmdAlias);
            grpUsage.Controls.Add(chbStarupSuite);
            grpUsage.Controls.Add(chbDWGTemplate);
            grpUsage.Controls.Add(chbFontReplaceMapping);
            grpUsage.Location = new Point(267, 20);
            grpUsage.Name = "grpUsage";
            grpUsage.Size = new Size(255, 107);
            grpUsage.TabIndex = 18;
            grpUsage.TabStop = false;
            grpUsage.Text = "Usage:";
            // chbCmdAlias
            chbCmdAlias.AutoSize = true;
            chbCmdAlias.Location = new Point(6, 20);
            chbCmdAlias.Name = "chbCmdAlias";
            chbCmdAlias.Size = new Size(102, 16);
            chbCmdAlias.TabIndex = 3;
            chbCmdAlias.Text = "Command alias";
            chbCmdAlias.UseVisualStyleBackColor = true;
            // chbStarupSuite
            chbStarupSuite.AutoSize = true;
            chbStarupSuite.Location = new Point(6, 86);
            chbStarupSuite.Name = "chbStarupSuite";
            chbStarupSuite.Size = new Size(126, 16);
            chbStarupSuite.TabIndex = 15;
            chbStarupSuite.Text = "Starup load suite";
            chbStarupSuite.UseVisualStyleBackColor = true;
            // chbDWGTemplate
            chbDWGTemplate.AutoSize = true;
            chbDWGTemplate.Location = new Point(6, 42);
            chbDWGTemplate.Name = "chbDWGTemplate";
            chbDWGTemplate.Size = new Size(108, 16);
            chbDWGTemplate.TabIndex = 16;
            chbDWGTemplate.Text = "Template files";
            chbDWGTemplate.UseVisualStyleBackColor = true;
            // chbFontReplaceMapping
            chbFontReplaceMapping.AutoSize = true;
            chbFontReplaceMapping.Location = new Point(6, 64);
            chbFontReplaceMapping.Name = "chbFontReplaceMapping";
            chbFontReplaceMapping.Size = new Size(144, 16);
            chbFontReplaceMapping.TabIndex = 11;
            chbFontReplaceMapping.Text = "Font replace mapping";
            chbFontReplaceMapping.UseVisualStyleBackColor = true;
            // grpOtherSettngs
            grpOtherSettngs.Controls.Add(chbCustomDic);
            grpOtherSettngs.Controls.Add(chbScaleDef);
            grpOtherSettngs.Location = new Point(6, 222);
            grpOtherSettngs.Name = "grpOtherSettngs";
            grpOtherSettngs.Size = new Size(255, 63);
            grpOtherSettngs.TabIndex = 18;
            grpOtherSettngs.TabStop = false;
            grpOtherSettngs.Text = "Other settings:";
            // chbCustomDic
            chbCustomDic.AutoSize = true;
            chbCustomDic.Location = new Point(6, 42);
            chbCustomDic.Name = "chbCustomDic";
            chbCustomDic.Size = new Size(126, 16);
            chbCustomDic.TabIndex = 18;
            chbCustomDic.Text = "Custom dictionary";
            chbCustomDic.UseVisualStyleBackColor = true;
            // chbScaleDef
            chbScaleDef.AutoSize = true;
            chbScaleDef.Location = new Point(6, 20);
            chbScaleDef.Name = "chbScaleDef";
            chbScaleDef.Size = new Size(120, 16);
            chbScaleDef.TabIndex = 17;
            chbScaleDef.Text = "Scale definition";
            chbScaleDef.UseVisualStyleBackColor = true;
            // grpPlotSettings
            grpPlotSettings.Controls.Add(chbPlotConfig);
            grpPlotSettings.Controls.Add(chbPlotstamp);
            grpPlotSettings.Controls.Add(chbPrintStyle);
            grpPlotSettings.Location = new Point(267, 133);
            grpPlotSettings.Name = "grpPlotSettings";
            grpPlotSettings.Size = new Size(255, 85);
            grpPlotSettings.TabIndex = 18;
            grpPlotSettings.TabStop = false;
            grpPlotSettings.Text = "Plot settings:";
            // chbPlotConfig
            chbPlotConfig.AutoSize = true;
            chbPlotConfig.Location = new Point(6, 20);
            chbPlotConfig.Name = "chbPlotConfig";
            chbPlotConfig.Size = new Size(162, 16);
            chbPlotConfig.TabIndex = 7;
            chbPlotConfig.Text = "Plot settings(PC5, PMP)";
            chbPlotConfig.UseVisualStyleBackColor = true;
            // chbPlotstamp
            chbPlotstamp.AutoSize = true;
            chbPlotstamp.Location = new Point(6, 64);
            chbPlotstamp.Name = "chbPlotstamp";
            chbPlotstamp.Size = new Size(120, 16);
            chbPlotstamp.TabIndex = 10;
            chbPlotstamp.Text = "Plot stamp files";
            chbPlotstamp.UseVisualStyleBackColor = true;
            // chbPrintStyle
            chbPrintStyle.AutoSize = true;
            chbPrintStyle.Location = new Point(6, 42);
            chbPrintStyle.Name = "chbPrintStyle";
            chbPrintStyle.Size = new Size(90, 16);
            chbPrintStyle.TabIndex = 8;
            chbPrintStyle.Text = "Print style";
            chbPrintStyle.UseVisualStyleBackColor = true;
            // grpGraphicDefFiles
            grpGraphicDefFiles.Controls.Add(chbFontAndShape);
            grpGraphicDefFiles.Controls.Add(chbLinetype);
            grpGraphicDefFiles.Controls.Add(chbPatternType);
            grpGraphicDefFiles.Controls.Add(chbMLineStyle);
            grpGraphicDefFiles.Location = new Point(6, 110);
            grpGraphicDefFiles.Name = "grpGraphicDefFiles";
            grpGraphicDefFiles.Size = new Size(255, 107);
            grpGraphicDefFiles.TabIndex = 18;
            grpGraphicDefFiles.TabStop = false;
            grpGraphicDefFiles.Text = "Graphic definition files:";
            // chbFontAndShape
            chbFontAndShape.AutoSize = true;
            chbFontAndShape.Location = new Point(6, 20);
            chbFontAndShape.Name = "chbFontAndShape";
            chbFontAndShape.Size = new Size(120, 16);
            chbFontAndShape.TabIndex = 9;
            chbFontAndShape.Text = "Fonts and shapes";
            chbFontAndShape.UseVisualStyleBackColor = true;
            // chbLinetype
            chbLinetype.AutoSize = true;
            chbLinetype.Location = new Point(6, 42);
            chbLinetype.Name = "chbLinetype";
            chbLinetype.Size = new Size(78, 16);
            chbLinetype.TabIndex = 5;
            chbLinetype.Text = "Line type";
            chbLinetype.UseVisualStyleBackColor = true;
            // chbPatternType
            chbPatternType.AutoSize = true;
            chbPatternType.Location = new Point(6, 64);
            chbPatternType.Name = "chbPatternType";
            chbPatternType.Size = new Size(108, 16);
            chbPatternType.TabIndex = 6;
            chbPatternType.Text = "Hatch patterns";
            chbPatternType.UseVisualStyleBackColor = true;
            // chbMLineStyle
            chbMLineStyle.AutoSize = true;
            chbMLineStyle.Location = new Point(6, 86);
            chbMLineStyle.Name = "chbMLineStyle";
            chbMLineStyle.Size = new Size(90, 16);
            chbMLineStyle.TabIndex = 12;
            chbMLineStyle.Text = "Mline style";
            chbMLineStyle.UseVisualStyleBackColor = true;
            // grpGUISettings
            grpGUISettings.Controls.Add(chbCUIX);
            grpGUISettings.Controls.Add(chbMigMenu);
            grpGUISettings.Controls.Add(chbToolpalette);
            grpGUISettings.Location = new Point(6, 20);
            grpGUISettings.Name = "grpGUISettings";
            grpGUISettings.Size = new Size(255, 85);
            grpGUISettings.TabIndex = 18;
            grpGUISettings.TabStop = false;
            grpGUISettings.Text = "UI settings:";
            // chbCUIX
            chbCUIX.AutoSize = true;
            chbCUIX.Location = new Point(6, 64);
            chbCUIX.Name = "chbCUIX";
            chbCUIX.Size = new Size(48, 16);
            chbCUIX.TabIndex = 5;
            chbCUIX.Text = "CUIX";
            chbCUIX.UseVisualStyleBackColor = true;
            // chbToolpalette
            chbToolpalette.AutoSize = true;
            chbToolpalette.Location = new Point(6, 42);
            chbToolpalette.Name = "chbToolpalette";
            chbToolpalette.Size = new Size(144, 16);
            chbToolpalette.TabIndex = 4;
            chbToolpalette.Text = "Toolpalette settings";
            chbToolpalette.UseVisualStyleBackColor = true;
            // chbSelectAll
            chbSelectAll.AutoSize = true;
            chbSelectAll.Location = new Point(12, 449);
            chbSelectAll.Name = "chbSelectAll";
            chbSelectAll.Size = new Size(84, 16);
            chbSelectAll.TabIndex = 18;
            chbSelectAll.Text = "Select all";
            chbSelectAll.UseVisualStyleBackColor = true;
            chbSelectAll.CheckedChanged += chbSelectAll_CheckedChanged;
            // btnOk
            btnOk.Location = new Point(300, 449);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 4;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // btnCancel
            btnCancel.Location = new Point(382, 449);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // labMigratePrompt
            labMigratePrompt.Location = new Point(12, 14);
            labMigratePrompt.Name = "labMigratePrompt";
            labMigratePrompt.Size = new Size(529, 46);
            labMigratePrompt.TabIndex = 6;
            labMigratePrompt.Text = "MigratePrompt";
            // btnHelp
            btnHelp.Location = new Point(464, 449);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(75, 23);
            btnHelp.TabIndex = 7;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // labCancelMigratePrompt
            labCancelMigratePrompt.Location = new Point(12, 413);
            labCancelMigratePrompt.Name = "labCancelMigratePrompt";
            labCancelMigratePrompt.Size = new Size(529, 33);
            labCancelMigratePrompt.TabIndex = 8;
            labCancelMigratePrompt.Tag = "";
            labCancelMigratePrompt.Text = "CancelMigratePrompt";
            // frmMigrate
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 482);
            Controls.Add(chbSelectAll);
            Controls.Add(labCancelMigratePrompt);
            Controls.Add(btnHelp);
            Controls.Add(labMigratePrompt);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(labInstalledProducts);
            Controls.Add(cbInstalledProducts);
            Controls.Add(grpMigFlags);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMigrate";
            Text = "Migrate";
            grpMigFlags.ResumeLayout(false);
            grpUsage.ResumeLayout(false);
            grpUsage.PerformLayout();
            grpOtherSettngs.ResumeLayout(false);
            grpOtherSettngs.PerformLayout();
            grpPlotSettings.ResumeLayout(false);
            grpPlotSettings.PerformLayout();
            grpGraphicDefFiles.ResumeLayout(false);
            grpGraphicDefFiles.PerformLayout();
            grpGUISettings.ResumeLayout(false);
            grpGUISettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Builds and localizes the controls only, with no context, tags or settings-box handlers.
        /// </summary>
        public frmMigrate() {
            InitializeComponent();
            LoadDialogResources();
        }

        /// <summary>
        /// Order matters. The context must be set and the tags assigned before InitializeUIState,
        /// because EnableCheckboxes unboxes each checkbox Tag as FileType. NoEarlierVersionFound
        /// from RefreshInstalledProducts propagates out of this constructor.
        /// </summary>
        public frmMigrate(ZaldeLixMigrateContext ctx) {
            InitializeComponent();
            LoadDialogResources();
            m_migCtx = ctx;
            InitCheckButtonEventHandler();
            InitializeUIState();
        }

        /// <summary>
        /// Pulls the icon and every visible text from the application's resource manager, so this
        /// runs after InitializeComponent has created the controls.
        /// </summary>
        private void LoadDialogResources() {
            Manager resMgr = WelroVexApp.GetMigApp().ResourceMgr;
            // Without a resource manager, the texts and icon set in InitializeComponent stay as
            // they are.
            if (resMgr == null) {
                return;
            }
            Icon = resMgr.GetIco("MigrateIco");
            Text = resMgr.GetString("MDLGWindowName");
            labInstalledProducts.Text = resMgr.GetString("MDLGMigrateFrom");
            // The prompt resource is a format string whose {0} receives the product display name.
            labMigratePrompt.Text =
                string.Format(resMgr.GetString("MDLGMigratePrompt"),
                    WelroVexApp.GetMigApp().ProductFullDisplayName);

            labCancelMigratePrompt.Text = resMgr.GetString("MDLGCancelMigratePrompt");
            grpMigFlags.Text = resMgr.GetString("MDLGMigrateSettings");
            chbMigMenu.Text = resMgr.GetString("MDLGClassicMenu");
            chbToolpalette.Text = resMgr.GetString("MDLGToolpalette");
            chbFontAndShape.Text = resMgr.GetString("MDLGFontAndShapes");
            chbLinetype.Text = resMgr.GetString("MDLGLinetype");
            chbPatternType.Text = resMgr.GetString("MDLGHatchPatterns");
            chbMLineStyle.Text = resMgr.GetString("MDLGMlinestyle");
            chbScaleDef.Text = resMgr.GetString("MDLGScaleDefinition");
            chbCmdAlias.Text = resMgr.GetString("MDLGCommandAlias");
            chbDWGTemplate.Text = resMgr.GetString("MDLGDWGTemplate");
            chbFontReplaceMapping.Text = resMgr.GetString("MDLGFontReplaceMapping");
            chbStarupSuite.Text = resMgr.GetString("MDLGStarupLoadSuite");
            chbPlotConfig.Text = resMgr.GetString("MDLGPlotSetting");
            chbPrintStyle.Text = resMgr.GetString("MDLGPrintStyle");
            chbPlotstamp.Text = resMgr.GetString("MDLGPlotStamp");
            chbSelectAll.Text = resMgr.GetString("MDLGSelAll");
            chbCUIX.Text = resMgr.GetString("MDLGCUIX");
            chbCustomDic.Text = resMgr.GetString("MDLGCustomDictionary");

            // Group captions use their own keys, separate from the checkbox texts above.
            grpGUISettings.Text = resMgr.GetString("MDLGUISettings");
            grpGraphicDefFiles.Text = resMgr.GetString("MDLGGraphicDefinition");
            grpOtherSettngs.Text = resMgr.GetString("MDLGOtherSettings");
            grpUsage.Text = resMgr.GetString("MDLGUsage");
            grpPlotSettings.Text = resMgr.GetString("MDLGPlotSettings");

            // Button captions come from shared keys rather than keys specific to this dialog.
            btnOk.Text = resMgr.GetString("OKButton");
            btnCancel.Text = resMgr.GetString("CancelButton");
            btnHelp.Text = resMgr.GetString("HelpButton");
            
        }
        /// <summary>
        /// Each Tag holds the FileType bits its checkbox stands for. Plot settings carry two bits,
        /// PlotConfig and Pmp, so one box sets or clears both.
        /// </summary>
        protected void InitCheckButtonEventHandler() {
            // Select all gets no tag and is not hooked to MigConfigChanged, because it acts on the
            // whole set rather than on one type.
            chbMigMenu.Tag = FileType.Menu;
            chbToolpalette.Tag = FileType.ToolPalette;
            chbFontAndShape.Tag = FileType.FontAndShape;
            chbLinetype.Tag = FileType.Linetype;
            chbPatternType.Tag = FileType.PatternType;
            chbMLineStyle.Tag = FileType.MlineStyle;
            chbScaleDef.Tag = FileType.ScaleDef;
            chbCmdAlias.Tag = FileType.CmdAlias;
            chbDWGTemplate.Tag = FileType.DWGTemplate;
            chbFontReplaceMapping.Tag = FileType.FontReplaceMapping;
            chbStarupSuite.Tag = FileType.StarupSuite;
            chbPlotConfig.Tag = FileType.PlotConfig|FileType.Pmp;
            chbPrintStyle.Tag = FileType.PrintStyle;
            chbPlotstamp.Tag = FileType.PlotStamp;
            chbCUIX.Tag = FileType.CUIX;
            chbCustomDic.Tag = FileType.CustomDictionary;

            // The handlers are attached only after every tag is set, because MigConfigChanged
            // unboxes the sender's Tag on each change.
            chbMigMenu.CheckedChanged += MigConfigChanged;
            chbToolpalette.CheckedChanged += MigConfigChanged;
            chbFontAndShape.CheckedChanged += MigConfigChanged;
            chbLinetype.CheckedChanged += MigConfigChanged;
            chbPatternType.CheckedChanged += MigConfigChanged;
            chbMLineStyle.CheckedChanged += MigConfigChanged;
            chbScaleDef.CheckedChanged += MigConfigChanged;
            chbCmdAlias.CheckedChanged += MigConfigChanged;
            chbDWGTemplate.CheckedChanged += MigConfigChanged;
            chbFontReplaceMapping.CheckedChanged += MigConfigChanged;
            chbStarupSuite.CheckedChanged += MigConfigChanged;
            chbPlotConfig.CheckedChanged += MigConfigChanged;
            chbPrintStyle.CheckedChanged += MigConfigChanged;
            chbPlotstamp.CheckedChanged += MigConfigChanged;
            chbCUIX.CheckedChanged += MigConfigChanged;
            chbCustomDic.CheckedChanged += MigConfigChanged;
        }

        /// <summary>
        /// Keeps MigrationConfig in step with a single checkbox. Senders without a FileType tag are
        /// ignored.
        /// </summary>
        protected void MigConfigChanged(object sender, EventArgs e) {
            if (sender == null) {
                return;
            }
            CheckBox chk = sender as CheckBox;
            if (chk == null || chk.Tag == null) {
                return;
            }
            // The direct unbox requires the Tag to be a boxed FileType. A tag of any other type
            // would throw InvalidCastException.
            FileType type = (FileType) chk.Tag;
            if (chk.Checked) {
                // Adds this box's bits. For example, a config holding 0x1 and a tag of 0x4 give
                // 0x5. For plot settings, both PlotConfig and Pmp are added.
                m_migCtx.MigrationConfig |= type;
            }
            else {
                // Clears only this box's bits. For example, a tag of 0x4 gives the mask ...FFFB.
                // For plot settings, both PlotConfig and Pmp are cleared.
                int mask = ~((int) type);
                m_migCtx.MigrationConfig &= (FileType) mask;
            }
            // Writes the context back to the controls, mainly so Select all reflects the new set.
            // Boxes whose value does not change raise no further CheckedChanged.
            RefreshMigrateSelection(true);
        }

        /// <summary>
        /// Fixed to Migrate for this dialog.
        /// </summary>
        public AppOperation Purpose {
            get { return AppOperation.Migrate; }
            // The purpose is fixed for this dialog; assigned values are ignored.
            set { }
        }


        /// <summary>
        /// Lists only installed products in the current language with a strictly lower version,
        /// then selects the first one. A null scan result throws LogicalException. An empty result,
        /// or one with no earlier version, throws NoEarlierVersionFound.
        /// </summary>
        protected void RefreshInstalledProducts() {
            // Scanning needs the context, so a dialog built without one fails here with a
            // LogicalException.
            if (m_migCtx == null) {
                throw new LogicalException(GetType().FullName,
                    "Initialize", "missing migrate context");
            }
            // The scan result may contain null entries, which the loop below skips.
            ZaldeLixMigrateContext.BasicProductInfo[] infolist
                = m_migCtx.ScanAllInstalledProduct(false);
            if (infolist == null) {
                throw new LogicalException(GetType().FullName,
                    "Initialize", "no product was installed");
            }
            // Suspends repainting while the list is rebuilt. Clear removes items left from an
            // earlier call so they are not listed twice.
            cbInstalledProducts.BeginUpdate();
            cbInstalledProducts.Items.Clear();
            foreach (ZaldeLixMigrateContext.BasicProductInfo info in infolist) {
                if (info == null) {
                    continue;
                }
                if (info.appLan != m_migCtx.CurrentLanguage) {
                    continue;
                }
                // Skips the same and newer versions. For example, with current version 5 and
                // installed versions 4, 5 and 6, only 4 is listed.
                if (info.appVer >= m_migCtx.CurrentVersion) {
                    continue;
                }
                // Each item keeps the version and language that GetMigratableTypes and Migrate
                // read back, plus the name shown in the list.
                cbInstalledProducts.Items.Add(
                    new InstalledProductObject(info.appVer, info.appLan,
                        info.displayName));
            }
            cbInstalledProducts.EndUpdate();
            // The check comes after EndUpdate, so the list is not left in update mode when the
            // exception is thrown.
            if (cbInstalledProducts.Items.Count <= 0) {
                throw new NoEarlierVersionFound();
            }
            // Setting the index raises SelectedIndexChanged, which already runs EnableCheckboxes.
            cbInstalledProducts.SelectedIndex = 0;
        }

        /// <summary>
        /// When bCtxToCtrl is true, the context drives the checkboxes. When false, the checked
        /// boxes rebuild MigrationConfig from scratch and overwrite it.
        /// </summary>
        protected void RefreshMigrateSelection(bool bCtxToCtrl) {
            // Both directions read or write MigrationConfig, so a missing context is rejected
            // first.
            if (m_migCtx == null) {
                throw new LogicalException(GetType().FullName,
                    "Initialize", "missing migrate context");
            }

            if (bCtxToCtrl) {
                // Each assignment can raise MigConfigChanged, which re-enters this method. A box
                // already matching the config raises nothing, so the recursion stops once all
                // boxes agree.
                chbMigMenu.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.Menu);
                chbToolpalette.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.ToolPalette);
                chbFontAndShape.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.FontAndShape);
                chbLinetype.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.Linetype);
                chbPatternType.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.PatternType);
                chbMLineStyle.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.MlineStyle);
                chbScaleDef.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.ScaleDef);
                chbCmdAlias.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.CmdAlias);
                chbDWGTemplate.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.DWGTemplate);
                chbFontReplaceMapping.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.FontReplaceMapping);
                chbStarupSuite.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.StarupSuite);
                // Only the PlotConfig bit is tested here, although the box stands for PlotConfig
                // and Pmp.
                chbPlotConfig.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.PlotConfig);
                chbPrintStyle.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.PrintStyle);
                chbPlotstamp.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.PlotStamp);
                chbCUIX.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.CUIX);
                chbCustomDic.Checked = m_migCtx.MigrationConfig.HasFlag(FileType.CustomDictionary);
                // Suppresses the Select all handler. Without this, setting Checked would replace
                // MigrationConfig with All or Default.
                m_bUserCheckSelAll = false;
                // Select all shows as checked only when the config equals the migratable set
                // exactly, with no bit more or less.
                chbSelectAll.Checked = GetMigratableTypes() == m_migCtx.MigrationConfig;
                m_bUserCheckSelAll = true;
            } else {
                // The rebuild starts from Unkown, the same value GetMigratableTypes returns for no
                // selection, so no earlier bits carry over.
                FileType types = FileType.Unkown;
                if (chbMigMenu.Checked) {
                    types |= FileType.Menu;
                }
                if (chbToolpalette.Checked) {
                    types |= FileType.ToolPalette;
                }
                if (chbFontAndShape.Checked) {
                    types |= FileType.FontAndShape;
                }
                if (chbLinetype.Checked) {
                    types |= FileType.Linetype;
                }
                if (chbPatternType.Checked) {
                    types |= FileType.PatternType;
                }
                if (chbMLineStyle.Checked) {
                    types |= FileType.MlineStyle;
                }
                if (chbScaleDef.Checked) {
                    types |= FileType.ScaleDef;
                }
                if (chbCmdAlias.Checked) {
                    types |= FileType.CmdAlias;
                }
                if (chbDWGTemplate.Checked) {
                    types |= FileType.DWGTemplate;
                }
                if (chbFontReplaceMapping.Checked) {
                    types |= FileType.FontReplaceMapping;
                }
                if (chbStarupSuite.Checked) {
                    types |= FileType.StarupSuite;
                }
                if (chbPlotConfig.Checked) {
                    // Both plot bits are written together, matching the box's two-bit tag.
                    types |= FileType.PlotConfig | FileType.Pmp;
                }
                if (chbPrintStyle.Checked) {
                    types |= FileType.PrintStyle;
                }
                if (chbPlotstamp.Checked) {
                    types |= FileType.PlotStamp;
                }
                if (chbCUIX.Checked) {
                    types |= FileType.CUIX;
                }
                if (chbCustomDic.Checked) {
                    types |= FileType.CustomDictionary;
                }
                // Any bit in the old config that no checkbox stands for is dropped here.
                m_migCtx.MigrationConfig = types;
            }
        }


        /// <summary>
        /// Returns FileType.Unkown when nothing is selected or the item is not an
        /// InstalledProductObject.
        /// </summary>
        protected FileType GetMigratableTypes() {
            // Only a selected InstalledProductObject yields a version and language to query.
            InstalledProductObject productObj =
                cbInstalledProducts.SelectedItem == null
                    ? null
                    : cbInstalledProducts.SelectedItem as InstalledProductObject;
            if (productObj == null) {
                return FileType.Unkown;
            }
            ZaldeLixVer ver = productObj.Version;
            AppLanguage lan = productObj.Language;
            // The context decides which types the chosen source version and language can supply.
            return m_migCtx.GetMigratableTypes(ver, lan);
        }

        /// <summary>
        /// A box is enabled only if every bit in its tag is migratable from the selected version.
        /// </summary>
        protected void EnableCheckboxes() {
            FileType types = GetMigratableTypes();
            // HasFlag requires every bit of the tag. For example, if the types hold PlotConfig but
            // not Pmp, the plot box is disabled.
            chbMigMenu.Enabled = types.HasFlag((FileType) (chbMigMenu.Tag));
            chbToolpalette.Enabled = types.HasFlag((FileType) (chbToolpalette.Tag));
            chbFontAndShape.Enabled = types.HasFlag((FileType) (chbFontAndShape.Tag));
            chbLinetype.Enabled = types.HasFlag((FileType) (chbLinetype.Tag));
            chbPatternType.Enabled = types.HasFlag((FileType) (chbPatternType.Tag));
            chbMLineStyle.Enabled = types.HasFlag((FileType) (chbMLineStyle.Tag));
            chbScaleDef.Enabled = types.HasFlag((FileType) (chbScaleDef.Tag));
            chbCmdAlias.Enabled = types.HasFlag((FileType) (chbCmdAlias.Tag));
            chbDWGTemplate.Enabled = types.HasFlag((FileType) (chbDWGTemplate.Tag));
            chbFontReplaceMapping.Enabled = types.HasFlag((FileType) (chbFontReplaceMapping.Tag));
            chbStarupSuite.Enabled = types.HasFlag((FileType) (chbStarupSuite.Tag));
            chbPlotConfig.Enabled = types.HasFlag((FileType) (chbPlotConfig.Tag));
            chbPrintStyle.Enabled = types.HasFlag((FileType) (chbPrintStyle.Tag));
            chbPlotstamp.Enabled = types.HasFlag((FileType) (chbPlotstamp.Tag));
            chbCUIX.Enabled = types.HasFlag((FileType) (chbCUIX.Tag));
            chbCustomDic.Enabled = types.HasFlag((FileType) (chbCustomDic.Tag));

            // Unchecks disabled boxes. Each uncheck raises MigConfigChanged, which removes that
            // type from MigrationConfig.
            chbMigMenu.Checked &= chbMigMenu.Enabled;
            chbToolpalette.Checked &= chbToolpalette.Enabled;
            chbFontAndShape.Checked &= chbFontAndShape.Enabled;
            chbLinetype.Checked &= chbLinetype.Enabled;
            chbPatternType.Checked &= chbPatternType.Enabled;
            chbMLineStyle.Checked &= chbMLineStyle.Enabled;
            chbScaleDef.Checked &= chbScaleDef.Enabled;
            chbCmdAlias.Checked &= chbCmdAlias.Enabled;
            chbDWGTemplate.Checked &= chbDWGTemplate.Enabled;
            chbFontReplaceMapping.Checked &= chbFontReplaceMapping.Enabled;
            chbStarupSuite.Checked &= chbStarupSuite.Enabled;
            chbPlotConfig.Checked &= chbPlotConfig.Enabled;
            chbPrintStyle.Checked &= chbPrintStyle.Enabled;
            chbPlotstamp.Checked &= chbPlotstamp.Enabled;
            chbCUIX.Checked &= chbCUIX.Enabled;
            chbCustomDic.Checked &= chbCustomDic.Enabled;
        }


        /// <summary>
        /// EnableCheckboxes runs before the defaults are loaded, so the source version's migratable
        /// types are known first.
        /// </summary>
        protected void InitializeUIState() {
            // Setting the selected index inside this call already runs EnableCheckboxes through
            // SelectedIndexChanged. It throws NoEarlierVersionFound when no earlier version is
            // listed, so nothing after it runs.
            RefreshInstalledProducts();
            EnableCheckboxes();
            InitializeDefaultMigrateItem();
            // After the unchecks done by EnableCheckboxes, this brings Select all into line with
            // the final config.
            RefreshMigrateSelection(true);
        }

        protected void InitializeDefaultMigrateItem() {
            // Reached through InitializeUIState, the list is never empty here, because
            // RefreshInstalledProducts throws first.
            InstalledProductObject productObj =
                cbInstalledProducts.SelectedItem as InstalledProductObject;
            if (productObj == null) {
                return;
            }
            // The defaults may include types the selected version cannot supply. EnableCheckboxes
            // after the refresh unchecks those and clears them from the context.
            m_migCtx.DefaultMigrateItem(productObj.Version);
            RefreshMigrateSelection(true);
            EnableCheckboxes();
        }


        /// <summary>
        /// Stores the source version on the app object, syncs MigrationConfig from the checkboxes,
        /// then shows the transfer dialog modally. With no selection, it returns without opening
        /// that dialog.
        /// </summary>
        protected void Migrate() {
            if (m_migCtx == null) {
                throw new LogicalException(GetType().FullName,
                    "Migrate", "missing migrate context");
            }
            object obj = cbInstalledProducts.SelectedItem;
            if (obj == null) {
                return;
            }
            InstalledProductObject productObj = obj as InstalledProductObject;
            if (productObj == null) {
                // The list holds only InstalledProductObject items, so any other item type is
                // treated as an internal error.
                throw new LogicalException(GetType().FullName,
                    "Migrate", "internal error!");
            }
            // The source version is recorded on the application object before the transfer dialog
            // opens.
            WelroVexApp.GetMigApp().FromVersion = productObj.Version;
            // Control to context, so the transfer uses exactly what is shown, including both plot
            // bits.
            RefreshMigrateSelection(false);
            // The transfer dialog is told its purpose before it is shown.
            frmIEDialog dlgIE = new frmIEDialog();
            dlgIE.Purpose = AppOperation.Migrate;
            // Passing this form as owner makes the call block until the transfer dialog closes.
            dlgIE.ShowDialog(this);
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Migrate returns with no selection, and DialogResult is then still set to OK below.
            Migrate();
            // Set after the modal transfer dialog closes. A LogicalException from Migrate leaves
            // DialogResult unchanged.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Setting DialogResult to Cancel lets the caller of ShowDialog tell this apart from
            // Ok.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Acts only on user clicks; see m_bUserCheckSelAll.
        /// </summary>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e) {
            // While RefreshMigrateSelection sets the box itself, the config is left untouched.
            if (!m_bUserCheckSelAll) {
                return;
            }
            if (chbSelectAll.Checked) {
                // Checking selects every type that the selected version can supply. Unchecking
                // returns to the migratable part of FileType.Default, which need not be empty.
                m_migCtx.MigrationConfig = FileType.All;
                // When All includes every migratable bit, the result equals GetMigratableTypes(),
                // so the refresh below keeps Select all checked.
                m_migCtx.MigrationConfig &= GetMigratableTypes();
            } else {
                m_migCtx.MigrationConfig = FileType.Default;
                // If the migratable part of Default equals the whole migratable set, the refresh
                // below sets Select all back to checked.
                m_migCtx.MigrationConfig &= GetMigratableTypes();
            }
            // Pushes the new config to every box. Each box that changes raises MigConfigChanged,
            // which only re-applies a bit that is already in the config.
            RefreshMigrateSelection(true);
        }

        private void cbInstalledProducts_SelectedIndexChanged(object sender, EventArgs e) {
            // Disables and unchecks boxes the newly chosen version cannot supply. Types cleared by
            // an earlier choice are not restored.
            EnableCheckboxes();
        }

        /// <summary>
        /// Opens the help file of the current product with hh.exe. Any exception, including one
        /// from starting the process, is swallowed.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e) {
            try {

                // Only the folder part of this path is used; the file name is replaced below.
                string helpFile = m_migCtx.ZaldeLixProductHelpFilePath(
                    m_migCtx.CurrentVersion, m_migCtx.CurrentLanguage);

                // The file name comes from CurrentHelpFileName. Only the folder is taken from the
                // path returned above.
                if (string.IsNullOrEmpty(m_migCtx.CurrentHelpFileName)) {
                    // The message text is a literal and is not read from the resource manager.
                    MessageBox.Show("unable to find help file");
                    return;
                }

                // Path here is the ZwWinBase.FileSystem type, since System.IO is not imported.
                string sDirectoryName = Path.GetFilePath
                    (helpFile);
                // An empty folder or one that does not exist gets the same message as a missing
                // help file name.
                if (string.IsNullOrEmpty(sDirectoryName) || !System.IO.Directory.Exists(sDirectoryName))
                {
                    MessageBox.Show("unable to find help file");
                    return;
                }

                // Trailing backslashes are trimmed before the separator and file name are
                // appended. For example, "C:\Prog\Help\" becomes "C:\Prog\Help".
                sDirectoryName = sDirectoryName.TrimEnd(new[] {'\\'});
                // Constan.s_strPathSpliter joins the trimmed folder and the help file name. For
                // example, "C:\Prog\Help" and "app.chm" join to "C:\Prog\Help\app.chm".
                helpFile = sDirectoryName + Constan.s_strPathSpliter +
                           m_migCtx.CurrentHelpFileName;

                // hh.exe receives the joined path as its argument.
                System.Diagnostics.Process.Start("hh.exe", helpFile);
            } catch (Exception) {
            }
        }
    }
}
