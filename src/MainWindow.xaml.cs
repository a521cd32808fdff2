using System.Diagnostics.Eventing.Reader;
using System.Management.Automation;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ModernWpf.Controls;

namespace Windows11Debloater {
    public partial class MainWindow : Window {
        /// <summary>
        /// Each control type is spelled out with its full namespace. Both System.Windows.Controls
        /// and ModernWpf.Controls are imported, so a short name defined in both would be ambiguous
        /// and fail to compile. Keep the full form when adding fields. These fields have no
        /// initializer, so each stays null until something assigns it, and touching one earlier
        /// throws NullReferenceException. Being internal, they can be reached from any type in this
        /// assembly, not only from MainWindow.
        /// </summary>
        internal System.Windows.Controls.MenuItem optionsmenu;
        internal System.Windows.Controls.MenuItem openps1menuitem;
        internal System.Windows.Controls.MenuItem openmenuitem;
        internal System.Windows.Controls.MenuItem debloatpresetmenuitem;
        internal System.Windows.Controls.MenuItem windowsdefaultpresetmenuitem;
        internal System.Windows.Controls.MenuItem oppositemenuitem;
        internal System.Windows.Controls.MenuItem clearallmenuitem;
        internal System.Windows.Controls.MenuItem modemenu;
        internal System.Windows.Controls.MenuItem normalmenuitem;
        internal System.Windows.Controls.MenuItem editmenuitem;
        internal System.Windows.Controls.MenuItem languagemenu;
        internal System.Windows.Controls.MenuItem menuEnglish;
        internal System.Windows.Controls.MenuItem menuRussian;
        internal System.Windows.Controls.MenuItem menuPolish;
        internal System.Windows.Controls.MenuItem menuFrench;
        internal System.Windows.Controls.MenuItem menuGerman;
        internal System.Windows.Controls.MenuItem menuSpanish;
        internal System.Windows.Controls.MenuItem menuPortuguese;
        internal System.Windows.Controls.MenuItem menuItalian;
        internal System.Windows.Controls.MenuItem menuRomanian;
        internal System.Windows.Controls.MenuItem menuDutch;
        internal System.Windows.Controls.MenuItem menuGreek;
        internal System.Windows.Controls.MenuItem menuArabic;
        internal System.Windows.Controls.MenuItem menuTurkish;
        internal System.Windows.Controls.MenuItem menuChinese;
        internal System.Windows.Controls.MenuItem menuKorea;
        internal System.Windows.Controls.MenuItem menuJapan;
        internal System.Windows.Controls.MenuItem menuVietnamese;
        internal System.Windows.Controls.MenuItem thememenu;
        internal System.Windows.Controls.MenuItem darkmenuitem;
        internal System.Windows.Controls.MenuItem lightmenuitem;
        internal System.Windows.Controls.MenuItem aboutmenu;
        internal System.Windows.Controls.MenuItem donatemenu;
        /// <summary>
        /// This outer TabControl is a different object from Tabs2 and ThirdPartyTabs. A selection
        /// change in one does not change the others.
        /// </summary>
        internal System.Windows.Controls.TabControl Tabs1;
        internal System.Windows.Controls.TabItem ezdebloatertabitem;
        internal System.Windows.Controls.TextBlock ezdebloatertabtb;
        internal System.Windows.Controls.DockPanel ezStackPanel;
        /// <summary>
        /// This is typed as a ColumnDefinition, not a control. Its width is set through Width, a
        /// GridLength, rather than a plain number.
        /// </summary>
        internal System.Windows.Controls.ColumnDefinition secondcolumn;
        internal System.Windows.Controls.TextBlock ezdebloaterdef;
        internal System.Windows.Controls.Button essentialtweaksbtn;
        internal System.Windows.Controls.Button undoessentialtweaksbtn;
        internal System.Windows.Controls.Button disablecortanabtn;
        internal System.Windows.Controls.Button enablecortanabtn;
        internal System.Windows.Controls.Button uninstallonedrivebtn;
        internal System.Windows.Controls.Button reinstallonedrivebtn;
        /// <summary>
        /// This TextBlock has no Button field of its own among these declarations, unlike
        /// windowssecurityupdatesonlybtntextblock, which is paired with
        /// windowssecurityupdatesonlybtn.
        /// </summary>
        internal System.Windows.Controls.TextBlock windowsupdatedefaultsettingsbtntextblock;
        internal System.Windows.Controls.Button windowssecurityupdatesonlybtn;
        internal System.Windows.Controls.TextBlock windowssecurityupdatesonlybtntextblock;
        internal System.Windows.Controls.Button enablelocationbtn;
        internal System.Windows.Controls.Button enablehibernationbtn;
        internal System.Windows.Controls.Button disableactioncenterbtn;
        internal System.Windows.Controls.Button enableactioncenterbtn;
        internal System.Windows.Controls.Button disablebackgroundappsbtn;
        internal System.Windows.Controls.Button restorebackgroundappsbtn;
        internal System.Windows.Controls.Button visualfxforperformancebtn;
        internal System.Windows.Controls.Button yourphonefixbtn;
        internal System.Windows.Controls.Button hidetrayiconsbtn;
        internal System.Windows.Controls.Button enableclipboardhistorybtn;
        internal System.Windows.Controls.Button stopedgepdftakeoverbtn;
        internal System.Windows.Controls.Button enableedgepdftakeoverbtn;
        internal System.Windows.Controls.Button darkmodebtn;
        internal System.Windows.Controls.Button lightmodebtn;
        internal System.Windows.Controls.Grid gezdebloaterrightside;
        internal System.Windows.Controls.TextBlock scriptscrollbarsdef;
        /// <summary>
        /// This TextBox is distinct from eztbOutput. Input text and output text are held in two
        /// separate controls.
        /// </summary>
        internal System.Windows.Controls.TextBox eztbInput;
        internal System.Windows.Controls.Grid gezdebloaterreadeditrunbuttons;
        internal System.Windows.Controls.Button readezdbtn;
        internal System.Windows.Controls.Button editezdbtn;
        internal System.Windows.Controls.Button runscriptbtn;
        internal System.Windows.Controls.TextBlock outputezdef;
        /// <summary>
        /// This is a separate TextBox from tbOutput. Text written to one does not appear in the
        /// other.
        /// </summary>
        internal System.Windows.Controls.TextBox eztbOutput;
        internal System.Windows.Controls.Button clearezdbtn;
        internal System.Windows.Controls.TabItem advanceddebloatertabitem;
        internal System.Windows.Controls.TextBlock advanceddebloatertabtb;
        internal System.Windows.Controls.TextBlock advancedtbmessage;
        internal System.Windows.Controls.Button btnDesktop;
        internal System.Windows.Controls.Button btnLaptop;
        internal System.Windows.Controls.Button btnMinimal;
        internal System.Windows.Controls.Button btnVM;
        /// <summary>
        /// Unlike the other output fields, this is a StackPanel, not a TextBox. It has no Text
        /// property, so output shown here has to be added as child elements.
        /// </summary>
        internal System.Windows.Controls.StackPanel adOutput;
        internal System.Windows.Controls.Button btnSeeScript;
        internal System.Windows.Controls.TextBlock advancedtbundoallmessage;
        internal System.Windows.Controls.Button btnUndoAll;
        internal System.Windows.Controls.TextBlock advancedtbrunscriptmessage;
        internal System.Windows.Controls.Button btnRunScript;
        internal System.Windows.Controls.TabItem finetuningtabitem;
        internal System.Windows.Controls.TextBlock finetuningtabtb;
        internal System.Windows.Controls.TabControl Tabs2;
        internal System.Windows.Controls.TabItem thirdpartytabitem;
        internal System.Windows.Controls.TextBlock thirdpartytabtb;
        internal System.Windows.Controls.TabControl ThirdPartyTabs;
        internal System.Windows.Controls.TabItem BrowsersThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock browsersthirdpartytabtb;
        internal System.Windows.Controls.StackPanel bttiStackPanel;
        internal System.Windows.Controls.TabItem CommunicationsThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock communicationsthirdpartytabtb;
        internal System.Windows.Controls.StackPanel comttiStackPanel;
        internal System.Windows.Controls.TabItem DevelopmentThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock developmentthirdpartytabtb;
        internal System.Windows.Controls.StackPanel devttiStackPanel;
        internal System.Windows.Controls.TabItem DocumentThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock documentthirdpartytabtb;
        internal System.Windows.Controls.StackPanel docttiStackPanel;
        internal System.Windows.Controls.TabItem GamesThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock gamesthirdpartytabtb;
        internal System.Windows.Controls.StackPanel gamesttiStackPanel;
        internal System.Windows.Controls.TabItem MicrosoftToolsThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock microsofttoolsthirdpartytabtb;
        internal System.Windows.Controls.StackPanel mictttiStackPanel;
        internal System.Windows.Controls.TabItem MultimediaToolsThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock multimediatoolsthirdpartytabtb;
        internal System.Windows.Controls.StackPanel multtiStackPanel;
        internal System.Windows.Controls.TabItem ProToolsThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock protoolsthirdpartytabtb;
        internal System.Windows.Controls.StackPanel protttiStackPanel;
        internal System.Windows.Controls.TabItem UtilitiesThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock utilitiesthirdpartytabtb;
        internal System.Windows.Controls.StackPanel uttiStackPanel;
        internal System.Windows.Controls.TabItem SearchThirdPartyTabItem;
        internal System.Windows.Controls.TextBlock searchthirdpartytabtb;
        /// <summary>
        /// The search tab holds a DockPanel here, where the other third-party tabs hold a
        /// StackPanel. Code that walks those panels by type has to treat this one separately.
        /// </summary>
        internal System.Windows.Controls.DockPanel stiDockPanel;
        internal System.Windows.Controls.TextBox tboxsearch;
        internal System.Windows.Controls.Button btnsearch;
        internal System.Windows.Controls.TextBlock tblocksearchinfo;
        internal System.Windows.Controls.TextBlock tblocksearchradiobuttoninfo;
        internal System.Windows.Controls.Button btnclear;
        internal System.Windows.Controls.TabItem windowsapptabitem;
        internal System.Windows.Controls.TextBlock windowsapptabtb;
        internal System.Windows.Controls.StackPanel waStackPanel;
        internal System.Windows.Controls.TabItem privacytelemetrytabitem;
        internal System.Windows.Controls.TextBlock privacytelemetrytabtb;
        internal System.Windows.Controls.StackPanel ptStackPanel;
        internal System.Windows.Controls.TabItem uipersonalizationtabitem;
        internal System.Windows.Controls.TextBlock uipersonalizationtabtb;
        internal System.Windows.Controls.StackPanel upStackPanel;
        internal System.Windows.Controls.TabItem onedrivetabitem;
        internal System.Windows.Controls.TextBlock onedrivetabtb;
        internal System.Windows.Controls.StackPanel odStackPanel;
        internal System.Windows.Controls.TabItem systemtabitem;
        internal System.Windows.Controls.TextBlock systemtabtb;
        internal System.Windows.Controls.StackPanel sysStackPanel;
        internal System.Windows.Controls.TabItem startmenutabitem;
        internal System.Windows.Controls.TextBlock startmenutabtb;
        internal System.Windows.Controls.StackPanel smStackPanel;
        internal System.Windows.Controls.TabItem uwpappstabitem;
        internal System.Windows.Controls.TextBlock uwpappstabtb;
        internal System.Windows.Controls.StackPanel uaStackPanel;
        internal System.Windows.Controls.TabItem gamingtabitem;
        internal System.Windows.Controls.TextBlock gamingtabtb;
        internal System.Windows.Controls.StackPanel gStackPanel;
        internal System.Windows.Controls.TabItem defendersecuritytab;
        internal System.Windows.Controls.TextBlock defendersecuritytabtb;
        internal System.Windows.Controls.StackPanel dsStackPanel;
        internal System.Windows.Controls.TabItem contextmenutabitem;
        internal System.Windows.Controls.TextBlock contextmenutabtb;
        internal System.Windows.Controls.StackPanel cStackPanel;
        internal System.Windows.Controls.TabItem othertabitem;
        internal System.Windows.Controls.TextBlock othertabtb;
        internal System.Windows.Controls.StackPanel oStackPanel;
        internal System.Windows.Controls.TabItem outputtabitem;
        internal System.Windows.Controls.TextBlock outputtabtb;
        /// <summary>
        /// This is a separate TextBox from eztbOutput, so the two outputs must be filled and
        /// cleared independently.
        /// </summary>
        internal System.Windows.Controls.TextBox tbOutput;
        internal System.Windows.Controls.Button outputpowershellbtn;
        internal System.Windows.Controls.Button savebtn;
        internal System.Windows.Controls.Button saveasbtn;
        internal System.Windows.Controls.Button outputradiobuttonsbtn;
        internal System.Windows.Controls.Button saverbbtn;
        internal System.Windows.Controls.Button saveasrbbtn;
        internal System.Windows.Controls.Button runpowershellbtn;
        /// <summary>
        /// Despite the "lbl" prefix this is a TextBlock, not a Label. Status text goes through its
        /// Text property; it has no Content.
        /// </summary>
        internal System.Windows.Controls.TextBlock lblStatus;
    }
}
