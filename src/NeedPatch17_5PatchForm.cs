/*
 * Shows a prompt saying a prerequisite update must be installed first, with its text localized
 * from a registry setting. When the form loads, ChangeLanguage reads an integer language ID from
 * the local-machine registry and picks one of the per-language string arrays, replacing the
 * designer's caption, title and warning text. Any exception from that step is caught in the Load
 * handler, so the form still appears with the designer's English text. Clicking Next opens the
 * download address and sets DialogResult to Yes, which also closes the form if it was shown with
 * ShowDialog.
 */
namespace UpdateForPS17_6 {
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using Microsoft.Win32;
    
    public partial class NeedPatch17_5PatchForm : Form {
        /// <summary>
        /// Each language array keeps the same order, because ChangeLanguage reads the entries by
        /// position: index 0 is the Next button caption (the ampersand marks the keyboard
        /// mnemonic), index 1 is the window title, and index 2 is the warning text.
        /// </summary>
        String[] txt_cs_cz = { "&Další", "Je vyžadována aktualizace aplikace Pinnacle Studio na verzi 17.5", "K instalaci této opravy je vyžadována aktualizace aplikace Pinnacle Studio na verzi 17.5. Kliknutím na tlačítko Další stáhněte a nainstalujte verzi 17.5. Poté tuto opravu spusťte znovu." };
        String[] txt_da_dk = { "&Næste", "Pinnacle Studio 17.5-opdatering kræves", "Pinnacle Studio 17.5-opdatering kræves for at installere denne programrettelse. Klik på Next (Næste) for at hente og installere 17.5. Kør derefter denne programrettelse igen." };
        String[] txt_de_de = { "&Weiter", "Aktualisierung von Pinnacle Studio 17.5 erforderlich", "Die Aktualisierung von Pinnacle Studio 17.5 ist für die Installation dieses Patches erforderlich. Klicken Sie auf „Weiter“, um 17.5 herunterzuladen und zu installieren. Führen Sie diesen Patch dann erneut aus." };
        String[] txt_en_us = { "&Next", "Pinnacle Studio 17.5 update is required", "The Pinnacle Studio 17.5 update is required to install this patch. Click Next to download and install 17.5. Then run this patch again." };
        String[] txt_es_es = { "&Siguiente", "Es necesario actualizar Pinnacle Studio 17.5", "Es necesario actualizar Pinnacle Studio 17.5 para instalar este parche. Haga clic en Siguiente para descargar e instalar la versión 17.5. A continuación, vuelva a ejecutar este parche." };
        String[] txt_fi_fi = { "&Seuraava", "Vaatii Pinnacle Studio 17.5 -päivityksen", "Tämän ohjelmakorjauksen asennus vaatii Pinnacle Studio 17.5 -päivityksen. Napsauta Seuraava ladataksesi ja asentaaksesi version 17.5. Suorita sitten tämä ohjelmakorjaus uudelleen." };
        String[] txt_fr_fr = { "&Suivant", "La mise à jour de Pinnacle Studio 17.5 est requise", "La mise à jour de Pinnacle\u00A0Studio\u00A017.5 est requise pour installer ce patch. Cliquez sur Suivant pour télécharger et installer la version\u00A017.5, puis lancez de nouveau ce patch." };
        String[] txt_it_it = { "&Avanti", "È richiesto l’aggiornamento di Pinnacle Studio 17.5", "L’aggiornamento di Pinnacle Studio 17.5 è necessario per installare la patch. Fare clic su Avanti per scaricare e installare la versione 17.5. Quindi eseguire di nuovo la patch." };
        String[] txt_ja_jp = { "次へ(&N)", "Pinnacle Studio 17.5 のアップデートが必要です", "このパッチをインストールするには The Pinnacle Studio 17.5 のアップデートが必要です。[次へ] をクリックして 17.5 のダウンロードならびにインストールをしてからこのパッチを再実行します。" };
        String[] txt_nl_nl = { "&Volgende", "Pinnacle Studio 17.5-update is vereist", "De Pinnacle Studio 17.5-update is vereist om deze patch te kunnen installeren. Klik op Next (Volgende) om 17.5 te downloaden en te installeren. Voer dan deze patch opnieuw uit." };
        String[] txt_pl_pl = { "&Dalej", "Wymagana jest wersja programu Pinnacle Studio 17.5", "W celu zainstalowania tej poprawki wymagana jest aktualizacja programu do wersji Pinnacle Studio 17.5. Kliknij Next [Dalej], aby pobrać i zainstalować wersję 17.5. Następnie uruchom tę poprawkę ponownie." };
        String[] txt_ru_ru = { "&Далее", "Необходимо установить программу Pinnacle Studio 17.5", "Чтобы установить это исправление, необходимо установить программу Pinnacle Studio 17.5. Чтобы скачать и установить версию 17.5, нажмите \"Далее\". Затем снова запустите исправление." };
        String[] txt_sv_se = { "&Nästa", "Pinnacle Studio 17.5-uppdatering krävs", "Pinnacle Studio 17.5-uppdatering krävs för att installera denna korrigering. Klicka på Nästa för att hämta och installera 17.5. Kör sedan denna korrigering igen." };
        
        public NeedPatch17_5PatchForm() {
            InitializeComponent();
        }

        string getURLLang = String.Empty;
        
        private void btn_next_Click(object sender, EventArgs e) {
            // Process.Start with an address hands it to the shell, which opens it in the default
            // handler, usually the browser.
            System.Diagnostics.Process.Start("https://downloads.example/SupportFiles/Patch_17_5_0.exe");
            // Setting DialogResult to a value other than None closes a form shown with ShowDialog,
            // and that call returns Yes.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// This path is opened under HKEY_LOCAL_MACHINE, and the language is read from its
        /// "Language ID" value.
        /// </summary>
        internal const String languageKey = @"SOFTWARE\Avid\Studio 2\Install";

        /// <summary>
        /// Picks the string set by comparing the registry value with Windows locale IDs. For
        /// example, 1031 selects the German array, so the button reads "&amp;Weiter". Any ID
        /// without its own case, such as 1033, falls to the English default.
        /// </summary>
        private void ChangeLanguage() {

            // OpenSubKey returns null when the key is missing, so the GetValue call then throws;
            // that exception reaches the Load handler's catch.
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(languageKey)) {
                Object objLang = key.GetValue("Language ID");
                // The value must be stored as a DWORD to box as int; a string or missing value
                // goes to the else branch and throws.
                if (objLang is int) {
                    int lang = (int)objLang;
                    String[] langSet = new String[] { };
                    Console.WriteLine(lang);
                    switch (lang) {
                        case 1029: langSet = txt_cs_cz; getURLLang = "csy"; break;
                        case 1030: langSet = txt_da_dk; getURLLang = "dan"; break;
                        case 1031: langSet = txt_de_de; getURLLang = "deu"; break;
                        case 1034: langSet = txt_es_es; getURLLang = "esn"; break;
                        case 1035: langSet = txt_fi_fi; getURLLang = "fin"; break;
                        case 1036: langSet = txt_fr_fr; getURLLang = "fra"; break;
                        case 1040: langSet = txt_it_it; getURLLang = "ita"; break;
						case 1041: langSet = txt_ja_jp; getURLLang = "jpn"; break;
                        case 1043: langSet = txt_nl_nl; getURLLang = "nld"; break;
                        case 1045: langSet = txt_pl_pl; getURLLang = "plk"; break;
                        case 1049: langSet = txt_ru_ru; getURLLang = "rus"; break;
                        case 1053: langSet = txt_sv_se; getURLLang = "sve"; break;
                        // The default branch means any integer ID still produces a full
                        // three-entry set, so the indexing below always has all three strings.
                        default: langSet = txt_en_us; getURLLang = "enu"; break;
                    }
                    if (langSet.Length > 0) {
                        this.btn_next.Text = langSet[0];
                        this.Text = langSet[1];
                        this.lbl_warning.Text = langSet[2];
                    }

                } else {
                    throw new Exception("Cant access Pinnacle Language");
                   
                }

            }

        }
        
        /// <summary>
        /// Localization runs on Load rather than in the constructor, after InitializeComponent has
        /// created the controls whose text it replaces.
        /// </summary>
        private void NeedPatch17_5PatchForm_Load(object sender, EventArgs e) {
            try {
                ChangeLanguage();

            } catch (Exception err) {
                // The error is only written to the console and the form keeps the text set by the
                // designer.
                Console.WriteLine(err);
            }
        }
    }
}
