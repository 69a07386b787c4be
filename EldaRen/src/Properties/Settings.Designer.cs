namespace EldaRen.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool DontAskForRecursivelyApplyTemplate {
            get {
                return ((bool)(this["DontAskForRecursivelyApplyTemplate"]));
            }
            set {
                this["DontAskForRecursivelyApplyTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool RecursivelyApplyTemplate {
            get {
                return ((bool)(this["RecursivelyApplyTemplate"]));
            }
            set {
                this["RecursivelyApplyTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\"?>\r\n<!--\r\n\r\n  Actipro UIStudio Dock Controls\r\n  Copyrigh" +
            "t (c) 2001-2006 Actipro Software LLC.  All rights reserved.\r\n  http://www.Acti" +
            "proSoftware.com/Products/DotNet/\r\n\r\n-->\r\n<ToolWindowLayout Version=\"1.0\">\r\n\t<Lay" +
            "outData>\r\n\t\t<HostContainerControl>\r\n\t\t\t<ToolWindowContainer Dock=\"Bottom\" Size" +
            "=\"774, 231\" SelectedToolWindowGuid=\"16718f88-d5cf-48f3-8649-bcbe0daef404\">\r\n\t\t\t\t<To" +
            "olWindow Key=\"Elements\" Guid=\"16718f88-d5cf-48f3-8649-bcbe0daef404\" DockedSize=\"35, 2" +
            "27\" FloatingLocation=\"820, 739\" ImageIndex=\"1\" Text=\"Elements\">\r\n\t\t\t\t\t<AutoHideSt" +
            "ateInfo RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Bottom\" IsA" +
            "ttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"d9498db2-bf0c-46a0-91fe-ffa3c4364bea" +
            "\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"adf772ee-1bfe-481a-8925-23638ece358c\" />\r\n\t" +
            "\t\t\t\t\t<DockedBy Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\" RootDock=\"Left\" DockOpe" +
            "rationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"73017aa9-d8b" +
            "a-4e93-9af9-4d48d6adea19\" RootDock=\"Left\" DockOperationType=\"RightOuter\" IsTopMost=" +
            "\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"d45e0168-fb45-4a74-9749-e61196e86695\" RootDock=\"Le" +
            "ft\" DockOperationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t</DockedInsideHostS" +
            "tateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"True\">\r\n\t\t\t\t\t\t<Attached" +
            "ToAfter Guid=\"d9498db2-bf0c-46a0-91fe-ffa3c4364bea\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=" +
            "\"adf772ee-1bfe-481a-8925-23638ece358c\" />\r\n\t\t\t\t\t</DockedOutsideHostStateInfo>\r\n\t" +
            "\t\t\t</ToolWindow>\r\n\t\t\t\t<ToolWindow Key=\"Compliance\" Guid=\"adf772ee-1bfe-481a-8925" +
            "-23638ece358c\" DockedSize=\"78, 227\" FloatingLocation=\"820, 739\" ImageIndex=\"4\" Tex" +
            "t=\"Compliance\" TitleBarText=\"Compliance\" ToolTipText=\"Compliance\">\r\n\t\t\t\t\t<AutoHi" +
            "deStateInfo RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Bottom\" " +
            "IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"16718f88-d5cf-48f3-8649-bcbe0dae" +
            "f404\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"d9498db2-bf0c-46a0-91fe-ffa3c4364bea\" />\r\n\t" +
            "\t\t\t\t\t<DockedBy Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\" RootDock=\"Left\" DockOp" +
            "erationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"73017aa9-d8ba" +
            "-4e93-9af9-4d48d6adea19\" RootDock=\"Left\" DockOperationType=\"RightOuter\" IsTopMost=\"T" +
            "rue\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"d45e0168-fb45-4a74-9749-e61196e86695\" RootDock=\"Left" +
            "\" DockOperationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t</DockedInsideHostStateIn" +
            "fo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToBef" +
            "ore Guid=\"16718f88-d5cf-48f3-8649-bcbe0daef404\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"d94" +
            "98db2-bf0c-46a0-91fe-ffa3c4364bea\" />\r\n\t\t\t\t\t</DockedOutsideHostStateInfo>\r\n\t\t\t\t</" +
            "ToolWindow>\r\n\t\t\t\t<ToolWindow Key=\"General\" Guid=\"d9498db2-bf0c-46a0-91fe-ffa3c4364b" +
            "ea\" DockedSize=\"155, 227\" FloatingLocation=\"820, 739\" ImageIndex=\"0\" Text=\"General" +
            "\">\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostState" +
            "Info RootDock=\"Bottom\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"adf772ee" +
            "-1bfe-481a-8925-23638ece358c\" />\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"16718f88-d5cf-48f3" +
            "-8649-bcbe0daef404\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\"" +
            " RootDock=\"Left\" DockOperationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedB" +
            "y Guid=\"73017aa9-d8ba-4e93-9af9-4d48d6adea19\" RootDock=\"Left\" DockOperationType=\"Right" +
            "Outer\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"d45e0168-fb45-4a74-9749-e61196e86695" +
            "\" RootDock=\"Left\" DockOperationType=\"RightOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t</DockedI" +
            "nsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"True\">\r\n\t\t\t\t\t\t<" +
            "AttachedToBefore Guid=\"adf772ee-1bfe-481a-8925-23638ece358c\" />\r\n\t\t\t\t\t\t<AttachedToBefo" +
            "re Guid=\"16718f88-d5cf-48f3-8649-bcbe0daef404\" />\r\n\t\t\t\t\t</DockedOutsideHostStateInfo>" +
            "\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t</ToolWindowContainer>\r\n\t\t\t<ToolWindowContainer Dock=\"Le" +
            "ft\" Size=\"254, 540\" SelectedToolWindowGuid=\"d45e0168-fb45-4a74-9749-e61196e86695\">\r\n\t\t\t" +
            "\t<ToolWindow Key=\"Project Explorer\" Guid=\"d45e0168-fb45-4a74-9749-e61196e86695\" Docked" +
            "Size=\"250, 197\" ImageIndex=\"5\" Text=\"Project Explorer\" TitleBarText=\"Project E" +
            "xplorer\" ToolTipText=\"Project Explorer\">\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Left\" />" +
            "\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Left\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<Att" +
            "achedToAfter Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\" />\r\n\t\t\t\t\t\t<AttachedToAfter Gu" +
            "id=\"73017aa9-d8ba-4e93-9af9-4d48d6adea19\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n\t\t" +
            "\t\t\t<DockedOutsideHostStateInfo IsAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t\t<To" +
            "olWindow Key=\"SharePoint Explorer\" Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\" DockedSi" +
            "ze=\"250, 88\" ImageIndex=\"8\" Text=\"SharePoint Explorer\" ToolTipText=\"SharePoint Expl" +
            "orer\">\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Left\" />\r\n\t\t\t\t\t<DockedInsideHostStateIn" +
            "fo RootDock=\"Left\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"73017aa9-d8ba" +
            "-4e93-9af9-4d48d6adea19\" />\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"d45e0168-fb45-4a74-9749-e6" +
            "1196e86695\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInf" +
            "o IsAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t\t<ToolWindow Key=\"FTP Explorer\" Gu" +
            "id=\"73017aa9-d8ba-4e93-9af9-4d48d6adea19\" DockedSize=\"250, 99\" ImageIndex=\"6\" Text=" +
            "\"FTP Explorer\" ToolTipText=\"FTP Explorer\">\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Left" +
            "\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Left\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<" +
            "AttachedToBefore Guid=\"d45e0168-fb45-4a74-9749-e61196e86695\" />\r\n\t\t\t\t\t\t<AttachedToAfte" +
            "r Guid=\"38204c6f-ecf6-4e76-a14a-78d32ba7fc21\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n" +
            "\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t</" +
            "ToolWindowContainer>\r\n\t\t\t<ToolWindowContainer Dock=\"None\" Size=\"0, 0\" />\r\n\t\t</HostCo" +
            "ntainerControl>\r\n\t\t<AutoHide Dock=\"Left\" />\r\n\t\t<AutoHide Dock=\"Right\" />\r\n\t\t<Auto" +
            "Hide Dock=\"Top\" />\r\n\t\t<AutoHide Dock=\"Bottom\" />\r\n\t\t<TabbedDocuments Orientation=\"Hor" +
            "izontal\" />\r\n\t\t<FloatingContainers />\r\n\t\t<Hidden />\r\n\t</LayoutData>\r\n\t<CustomData" +
            " />\r\n</ToolWindowLayout>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ToolWindowsLayout {
            get {
                return ((string)(this["ToolWindowsLayout"]));
            }
            set {
                this["ToolWindowsLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MetadataEditorRdfLayout {
            get {
                return ((string)(this["MetadataEditorRdfLayout"]));
            }
            set {
                this["MetadataEditorRdfLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MetadataEditorHtmlLayout {
            get {
                return ((string)(this["MetadataEditorHtmlLayout"]));
            }
            set {
                this["MetadataEditorHtmlLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MRUDocuments {
            get {
                return ((string)(this["MRUDocuments"]));
            }
            set {
                this["MRUDocuments"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MRUProjects {
            get {
                return ((string)(this["MRUProjects"]));
            }
            set {
                this["MRUProjects"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://csmt.collaboration.example")]
        public string CollaborationServersList {
            get {
                return ((string)(this["CollaborationServersList"]));
            }
            set {
                this["CollaborationServersList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::DevExpress.XtraGrid.Views.Grid.NewItemRowPosition MetadataEditorNewItemRowPosition {
            get {
                return ((global::DevExpress.XtraGrid.Views.Grid.NewItemRowPosition)(this["MetadataEditorNewItemRowPosition"]));
            }
            set {
                this["MetadataEditorNewItemRowPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FtpServersList {
            get {
                return ((string)(this["FtpServersList"]));
            }
            set {
                this["FtpServersList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("^\\S+?\\s+?\\S+?\\s+?\\S+?\\s+(?<name>.*)$")]
        public string FtpWindowsNTListRegex {
            get {
                return ((string)(this["FtpWindowsNTListRegex"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("^((?<dir>[\\-ld])(?<permission>([\\-r][\\-w][\\-xs]){3})\\s+(?<filecode>\\d+)\\s+(?<own" +
            "er>\\w+)\\s+(?<group>\\w+)\\s+(?<size>\\d+)\\s+(?<timestamp>(?<month>\\w{3})\\s+(?<day>\\d" +
            "{1,2})\\s+((?<year>\\d{4})|(?<time>(?<hour>\\d{2}):(?<minute>\\d{2}))))\\s+(?\'name\'.+))$" +
            "")]
        public string FtpDefaultListRegex {
            get {
                return ((string)(this["FtpDefaultListRegex"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.feedback.example/ETTFeedback/ETTService.asmx")]
        public string EldaRen_ErrorReporting_ETTService {
            get {
                return ((string)(this["EldaRen_ErrorReporting_ETTService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastEmail {
            get {
                return ((string)(this["LastEmail"]));
            }
            set {
                this["LastEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FileOpenDialogSelectedFilterIndex {
            get {
                return ((int)(this["FileOpenDialogSelectedFilterIndex"]));
            }
            set {
                this["FileOpenDialogSelectedFilterIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowNewProjectWizardOnStartup {
            get {
                return ((bool)(this["ShowNewProjectWizardOnStartup"]));
            }
            set {
                this["ShowNewProjectWizardOnStartup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingsUpgraded {
            get {
                return ((bool)(this["SettingsUpgraded"]));
            }
            set {
                this["SettingsUpgraded"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:50438/UpdateCheck.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string EldaRen_UpdateCheck_UpdateCheck {
            get {
                return ((string)(this["EldaRen_UpdateCheck_UpdateCheck"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Full")]
        public string DefaultModeForSingleDocumentWindow {
            get {
                return ((string)(this["DefaultModeForSingleDocumentWindow"]));
            }
            set {
                this["DefaultModeForSingleDocumentWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreUnknownElementNames {
            get {
                return ((bool)(this["IgnoreUnknownElementNames"]));
            }
            set {
                this["IgnoreUnknownElementNames"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaseSensitiveHtmlDocs {
            get {
                return ((bool)(this["CaseSensitiveHtmlDocs"]));
            }
            set {
                this["CaseSensitiveHtmlDocs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaseSensitiveNonHtmlDocs {
            get {
                return ((bool)(this["CaseSensitiveNonHtmlDocs"]));
            }
            set {
                this["CaseSensitiveNonHtmlDocs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InExceptionWindow")]
        public global::metalib.ShowExceptionMode ShowExceptionMode {
            get {
                return ((global::metalib.ShowExceptionMode)(this["ShowExceptionMode"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SyntaxEditorMarkLineModifications {
            get {
                return ((bool)(this["SyntaxEditorMarkLineModifications"]));
            }
            set {
                this["SyntaxEditorMarkLineModifications"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CheckUpdateElementsSet {
            get {
                return ((bool)(this["CheckUpdateElementsSet"]));
            }
            set {
                this["CheckUpdateElementsSet"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public long UpdateElementsSetInteval {
            get {
                return ((long)(this["UpdateElementsSetInteval"]));
            }
            set {
                this["UpdateElementsSetInteval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AskForCheckUpdateMES {
            get {
                return ((bool)(this["AskForCheckUpdateMES"]));
            }
            set {
                this["AskForCheckUpdateMES"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-CA")]
        public string InterfaceLanguage {
            get {
                return ((string)(this["InterfaceLanguage"]));
            }
            set {
                this["InterfaceLanguage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DontAskForRecursivelyApplyTemplateFtp {
            get {
                return ((bool)(this["DontAskForRecursivelyApplyTemplateFtp"]));
            }
            set {
                this["DontAskForRecursivelyApplyTemplateFtp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecursivelyApplyTemplateFtp {
            get {
                return ((bool)(this["RecursivelyApplyTemplateFtp"]));
            }
            set {
                this["RecursivelyApplyTemplateFtp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\"?>\r\n<!--\r\n\r\n  Actipro UIStudio Dock Controls\r\n  Copyrigh" +
            "t (c) 2001-2006 Actipro Software LLC.  All rights reserved.\r\n  http://www.Acti" +
            "proSoftware.com/Products/DotNet/\r\n\r\n-->\r\n<ToolWindowLayout Version=\"1.0\">\r\n\t<Lay" +
            "outData>\r\n\t\t<HostContainerControl>\r\n\t\t\t<ToolWindowContainer Dock=\"Left\" Size=\"25" +
            "4, 328\" SelectedToolWindowGuid=\"449bfaa8-65a3-41fa-8463-6fa475c216f1\">\r\n\t\t\t\t<ToolWin" +
            "dow Key=\"Project Explorer\" Guid=\"449bfaa8-65a3-41fa-8463-6fa475c216f1\" DockedSize=\"250" +
            ", 197\" ImageIndex=\"5\" Text=\"Project Explorer\" TitleBarText=\"Project Explorer\" Too" +
            "lTipText=\"Project Explorer\">\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Left\" />\r\n\t\t\t\t\t<D" +
            "ockedInsideHostStateInfo RootDock=\"Left\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToAfter" +
            " Guid=\"8e625d08-e434-49db-8dd2-99bfd78ce4a1\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"8a3fb" +
            "99d-e164-4fb2-bd74-5978d04f32cc\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"6d5c93e7-62c6-4515-b851-1" +
            "8a796878e1b\" RootDock=\"Bottom\" DockOperationType=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t" +
            "\t\t<DockedBy Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af91aa5a\" RootDock=\"Bottom\" DockOperati" +
            "onType=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"bbf07097-c314-4329-b71" +
            "1-7f9811204df1\" RootDock=\"Bottom\" DockOperationType=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t" +
            "\t\t</DockedInsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"False" +
            "\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t\t<ToolWindow Key=\"SharePoint Expl" +
            "orer\" Guid=\"8e625d08-e434-49db-8dd2-99bfd78ce4a1\" DockedSize=\"250, 88\" ImageIndex=\"8" +
            "\" Text=\"SharePoint Explorer\" ToolTipText=\"SharePoint Explorer\">\r\n\t\t\t\t\t<AutoHideSta" +
            "teInfo RootDock=\"Left\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Left\" IsAttach" +
            "ed=\"True\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"8a3fb99d-e164-4fb2-bd74-5978d04f32cc\" />\r" +
            "\n\t\t\t\t\t\t<AttachedToBefore Guid=\"449bfaa8-65a3-41fa-8463-6fa475c216f1\" />\r\n\t\t\t\t\t\t<D" +
            "ockedBy Guid=\"6d5c93e7-62c6-4515-b851-18a796878e1b\" RootDock=\"Bottom\" DockOperationType=" +
            "\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af" +
            "91aa5a\" RootDock=\"Bottom\" DockOperationType=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<D" +
            "ockedBy Guid=\"bbf07097-c314-4329-b711-7f9811204df1\" RootDock=\"Bottom\" DockOperationType" +
            "=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n\t\t\t\t\t<Docked" +
            "OutsideHostStateInfo IsAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t\t<ToolWindow Key" +
            "=\"FTP Explorer\" Guid=\"8a3fb99d-e164-4fb2-bd74-5978d04f32cc\" DockedSize=\"250, 99\" Image" +
            "Index=\"6\" Text=\"FTP Explorer\" ToolTipText=\"FTP Explorer\">\r\n\t\t\t\t\t<AutoHideStateInfo R" +
            "ootDock=\"Left\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Left\" IsAttached=\"True\">\r\n" +
            "\t\t\t\t\t\t<AttachedToBefore Guid=\"449bfaa8-65a3-41fa-8463-6fa475c216f1\" />\r\n\t\t\t\t\t\t<Attac" +
            "hedToAfter Guid=\"8e625d08-e434-49db-8dd2-99bfd78ce4a1\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"6d5c9" +
            "3e7-62c6-4515-b851-18a796878e1b\" RootDock=\"Bottom\" DockOperationType=\"TopOuter\" IsTopM" +
            "ost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af91aa5a\" RootDock=\"" +
            "Bottom\" DockOperationType=\"TopOuter\" IsTopMost=\"True\" />\r\n\t\t\t\t\t\t<DockedBy Guid=\"bbf0" +
            "7097-c314-4329-b711-7f9811204df1\" RootDock=\"Bottom\" DockOperationType=\"TopOuter\" IsTopM" +
            "ost=\"True\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo" +
            " IsAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t</ToolWindowContainer>\r\n\t\t\t<ToolWindo" +
            "wContainer Dock=\"Bottom\" Size=\"1028, 212\" SelectedToolWindowGuid=\"bbf07097-c314-4329-b7" +
            "11-7f9811204df1\">\r\n\t\t\t\t<ToolWindow Key=\"Elements\" Guid=\"bbf07097-c314-4329-b711-7f9" +
            "811204df1\" DockedSize=\"35, 208\" ImageIndex=\"1\" Text=\"Elements\">\r\n\t\t\t\t\t<AutoHideSta" +
            "teInfo RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Bottom\" IsAtta" +
            "ched=\"True\">\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"6d5c93e7-62c6-4515-b851-18a796878e1b\" />\r" +
            "\n\t\t\t\t\t\t<AttachedToAfter Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af91aa5a\" />\r\n\t\t\t\t\t</Dock" +
            "edInsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"False\" />\r\n\t\t" +
            "\t\t</ToolWindow>\r\n\t\t\t\t<ToolWindow Key=\"General\" Guid=\"6d5c93e7-62c6-4515-b851-18a796" +
            "878e1b\" DockedSize=\"155, 208\" ImageIndex=\"0\" Text=\"General\">\r\n\t\t\t\t\t<AutoHideStateInf" +
            "o RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo RootDock=\"Bottom\" IsAttached=\"T" +
            "rue\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af91aa5a\" />\r\n\t\t\t\t" +
            "\t\t<AttachedToBefore Guid=\"bbf07097-c314-4329-b711-7f9811204df1\" />\r\n\t\t\t\t\t</DockedInsideH" +
            "ostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo IsAttached=\"False\" />\r\n\t\t\t\t</ToolWin" +
            "dow>\r\n\t\t\t\t<ToolWindow Key=\"Compliance\" Guid=\"91ac9df0-5a7a-4fec-b3cb-7481af91aa5a" +
            "\" DockedSize=\"78, 208\" ImageIndex=\"4\" Text=\"Compliance\" TitleBarText=\"Compliance\">" +
            "\r\n\t\t\t\t\t<AutoHideStateInfo RootDock=\"Bottom\" />\r\n\t\t\t\t\t<DockedInsideHostStateInfo" +
            " RootDock=\"Bottom\" IsAttached=\"True\">\r\n\t\t\t\t\t\t<AttachedToBefore Guid=\"bbf07097-c314-" +
            "4329-b711-7f9811204df1\" />\r\n\t\t\t\t\t\t<AttachedToAfter Guid=\"6d5c93e7-62c6-4515-b851-18a796" +
            "878e1b\" />\r\n\t\t\t\t\t</DockedInsideHostStateInfo>\r\n\t\t\t\t\t<DockedOutsideHostStateInfo I" +
            "sAttached=\"False\" />\r\n\t\t\t\t</ToolWindow>\r\n\t\t\t</ToolWindowContainer>\r\n\t\t\t<ToolWindowCo" +
            "ntainer Dock=\"None\" Size=\"0, 0\" />\r\n\t\t</HostContainerControl>\r\n\t\t<AutoHide Dock=\"Lef" +
            "t\" />\r\n\t\t<AutoHide Dock=\"Right\" />\r\n\t\t<AutoHide Dock=\"Top\" />\r\n\t\t<AutoHide Dock=\"B" +
            "ottom\" />\r\n\t\t<TabbedDocuments Orientation=\"Horizontal\" />\r\n\t\t<FloatingContainers />\r" +
            "\n\t\t<Hidden />\r\n\t</LayoutData>\r\n\t<CustomData />\r\n</ToolWindowLayout>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ToolbarsLayout {
            get {
                return ((string)(this["ToolbarsLayout"]));
            }
            set {
                this["ToolbarsLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MainWindowState {
            get {
                return ((string)(this["MainWindowState"]));
            }
            set {
                this["MainWindowState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ElementListGridLayout {
            get {
                return ((string)(this["ElementListGridLayout"]));
            }
            set {
                this["ElementListGridLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ValidationResultListGridLayout {
            get {
                return ((string)(this["ValidationResultListGridLayout"]));
            }
            set {
                this["ValidationResultListGridLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SharepointServersList {
            get {
                return ((string)(this["SharepointServersList"]));
            }
            set {
                this["SharepointServersList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecursivelyApplyTemplateSharepoint {
            get {
                return ((bool)(this["RecursivelyApplyTemplateSharepoint"]));
            }
            set {
                this["RecursivelyApplyTemplateSharepoint"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DontAskForRecursivelyApplyTemplateSharepoint {
            get {
                return ((bool)(this["DontAskForRecursivelyApplyTemplateSharepoint"]));
            }
            set {
                this["DontAskForRecursivelyApplyTemplateSharepoint"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("htm html php asp aspx")]
        public string ExtensionsToSupportPreview {
            get {
                return ((string)(this["ExtensionsToSupportPreview"]));
            }
            set {
                this["ExtensionsToSupportPreview"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedOptionsEnabled {
            get {
                return ((bool)(this["AdvancedOptionsEnabled"]));
            }
            set {
                this["AdvancedOptionsEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ToolbarsLayoutExpress {
            get {
                return ((string)(this["ToolbarsLayoutExpress"]));
            }
            set {
                this["ToolbarsLayoutExpress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SharepointServersListExpress {
            get {
                return ((string)(this["SharepointServersListExpress"]));
            }
            set {
                this["SharepointServersListExpress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FtpServersListExpress {
            get {
                return ((string)(this["FtpServersListExpress"]));
            }
            set {
                this["FtpServersListExpress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Public Metadata Standards Server")]
        public string CollaborationServerLast {
            get {
                return ((string)(this["CollaborationServerLast"]));
            }
            set {
                this["CollaborationServerLast"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ElementSetLast {
            get {
                return ((string)(this["ElementSetLast"]));
            }
            set {
                this["ElementSetLast"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("htm html php asp aspx master pdf doc docx xls xlsx ppt xml rdf jpg jpeg png gif tif" +
            " tiff")]
        public string ExtensionsToDisplayInProjectExplorer {
            get {
                return ((string)(this["ExtensionsToDisplayInProjectExplorer"]));
            }
            set {
                this["ExtensionsToDisplayInProjectExplorer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01T00:00:00")]
        public global::System.DateTime NewVersionDownloadTime {
            get {
                return ((global::System.DateTime)(this["NewVersionDownloadTime"]));
            }
            set {
                this["NewVersionDownloadTime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://collaboration.example/")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string DefaultCollaborationServerUrl {
            get {
                return ((string)(this["DefaultCollaborationServerUrl"]));
            }
        }
    }
}
