/*
 * Localises the interface to the main language. setMainLanguageLabels first stores the font. It
 * then computes the strings that other code reads later and rewrites the three labels whose text
 * depends on current state. Last, it writes every fixed label through setLabel, which picks one
 * entry of a ten-word list with translate and applies the stored font. The order is needed:
 * setLabel reads the stored font, and the state-dependent labels read the strings computed just
 * before them. Calling it again with another language and font rewrites all of these.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Camera_Script : MonoBehaviour
{
    /// <summary>
    /// The ten main-language codes, in the order that every translation list below follows.
    /// </summary>
    private static readonly string[] mainLanguageCodes = { "en", "it", "fr", "de", "jp", "ko", "zh", "ru", "es", "pt" };
    /// <summary>
    /// Holds the font of the last setMainLanguageLabels call. setLabel reads it for every label it
    /// writes, so it has to be set before the first setLabel call.
    /// </summary>
    private Font mainLanguageFont;

    /// <summary>
    /// Picks the translation of the current main language from ten, given in mainLanguageCodes order.
    /// </summary>
    private string translate(params string[] words)
    {
        // IndexOf turns the code into a position, and that position selects the entry. With
        // languageMain "fr", IndexOf gives 2 and the third word is returned; with "ko" it gives 5
        // and the sixth. A code that is not one of the ten gives -1, and a list shorter than the
        // code's position is overrun; either one throws IndexOutOfRangeException.
        return words[System.Array.IndexOf(mainLanguageCodes, languageMain)];
    }

    /// <summary>
    /// Writes one translated label, with the main language's font, on each of the given texts.
    /// </summary>
    private void setLabel(string[] words, params Text[] labels)
    {
        // Every label in the list gets the same word. Passing no labels writes nothing.
        foreach (Text label in labels)
        {
            // translate is evaluated again for each label, but it returns the same entry each time
            // because languageMain does not change during the loop.
            label.text = translate(words);
            // The font is replaced along with the text, so a label that was drawn in an earlier
            // language's font switches to the new one.
            label.font = mainLanguageFont;
        }
    }

    /// <summary>
    /// Puts the fixed labels and the strings that other code shows into the main language. Texts that
    /// other code fills (detail names, POV buttons, scene buttons, store titles, gallery label) are left to
    /// it; the language flags keep each its own language's name.
    /// </summary>
    public virtual void setMainLanguageLabels(Font font)
    {
        // This must be the first step, because every setLabel call below reads mainLanguageFont.
        mainLanguageFont = font;

        //Strings shown by other code
        loadingText = translate("Loading", "Caricamento", "Chargement", "Wird geladen", "読み込み中", "불러오는 중", "加载中", "Загрузка", "Cargando", "Carregando");
        // The show and hide captions are the two states of one button. They are stored here so the
        // pins label below, and later toggles, can pick the right one.
        pinsButtonTextShow = translate("Show Pins", "Mostra pin", "Afficher les repères", "Pins einblenden", "ピンを表示", "핀 보이기", "显示标记", "Показать метки", "Mostrar marcadores", "Mostrar marcadores");
        pinsButtonTextHide = translate("Hide Pins", "Nascondi pin", "Masquer les repères", "Pins ausblenden", "ピンを隠す", "핀 숨기기", "隐藏标记", "Скрыть метки", "Ocultar marcadores", "Ocultar marcadores");
        // The two mode captions are stored for the same reason. The mode label below picks between
        // them by musclesLayersMode.
        musclesLayersModeMultiString = translate("Multiple Layers", "Più strati", "Plusieurs couches", "Mehrere Schichten", "複数の層", "여러 층", "多层", "Несколько слоёв", "Varias capas", "Várias camadas");
        musclesLayersModeSingleString = translate("Single Layer", "Strato singolo", "Couche unique", "Einzelne Schicht", "単一の層", "단일 층", "单层", "Один слой", "Capa única", "Camada única");
        // The open and close captions of the details expander are stored for the same reason. The
        // expander label below picks between them by musclesDetailsPanelIsOpen.
        expandDetailsButtonOpenLocalText = translate("More", "Altro", "Plus", "Mehr", "詳細", "자세히", "更多", "Подробнее", "Más", "Mais");
        expandDetailsButtonCloseLocalText = translate("Less", "Meno", "Moins", "Weniger", "閉じる", "접기", "收起", "Свернуть", "Menos", "Menos");
        // The app name comes from ten per-language fields given in code order. It is reused for
        // the share subject, the info name and the banner title.
        string appFullName = translate(enAppFullName, itAppFullName, frAppFullName, deAppFullName, jpAppFullName, koAppFullName, zhAppFullName, ruAppFullName, esAppFullName, ptAppFullName);
        // The subject is the localised app name, a spaced dash, then the localised subtitle. With
        // "en" this gives enAppFullName + " - 3D Atlas of Anatomy".
        shareEmailSubjectText = appFullName + " - " + translate("3D Atlas of Anatomy", "Atlante 3D di Anatomia", "Atlas 3D d'Anatomie", "3D-Anatomieatlas", "3D解剖学アトラス", "3D 해부학 아틀라스", "3D解剖图谱", "3D-атлас анатомии", "Atlas 3D de Anatomía", "Atlas 3D de Anatomia");
        // The translated sentence comes first, and the same site address is appended to it in
        // every language.
        shareEmailBodyText = translate("Take a look at this 3D anatomy app: ", "Dai un'occhiata a questa app di anatomia 3D: ", "Découvrez cette application d'anatomie en 3D : ", "Schau dir diese 3D-Anatomie-App an: ", "この3D解剖学アプリをご覧ください: ", "이 3D 해부학 앱을 확인해 보세요: ", "看看这款3D解剖应用：", "Посмотрите это приложение по 3D-анатомии: ", "Echa un vistazo a esta aplicación de anatomía 3D: ", "Confira este aplicativo de anatomia 3D: ") + "www.product-site.example";

        //Labels that show one of them in their current state
        pinsButtonText.text = pinsVisible ? pinsButtonTextHide : pinsButtonTextShow;
        // This font is set directly because setLabel cannot write a text that depends on state.
        // The block has to follow the string fields above; written earlier, these labels would
        // show the previous call's captions. With pinsVisible true, the button reads the hide
        // caption.
        pinsButtonText.font = font;
        // Only the exact value "singleLayer" selects the single-layer caption. Any other value
        // gets the multiple-layers caption.
        musclesLayersModeButtonText.text = musclesLayersMode == "singleLayer" ? musclesLayersModeSingleString : musclesLayersModeMultiString;
        musclesLayersModeButtonText.font = font;
        // An open muscles details panel shows the close caption (Less in English), and a closed
        // one shows More.
        expandDetailsButtonText.text = musclesDetailsPanelIsOpen ? expandDetailsButtonCloseLocalText : expandDetailsButtonOpenLocalText;
        expandDetailsButtonText.font = font;

        //Regions
        setLabel(new[] { "Regions", "Regioni", "Régions", "Regionen", "部位", "부위", "部位", "Области", "Regiones", "Regiões" }, regionsTitleText);
        // Each region button text gets its own list. In the player these texts sit inside their
        // buttons under menuSystems, so they show only while that menu is active.
        setLabel(new[] { "Head", "Testa", "Tête", "Kopf", "頭部", "머리", "头部", "Голова", "Cabeza", "Cabeça" }, regionHeadButtonText);
        setLabel(new[] { "Trunk", "Tronco", "Tronc", "Rumpf", "体幹", "몸통", "躯干", "Туловище", "Tronco", "Tronco" }, regionTrunkButtonText);
        setLabel(new[] { "Upper Limb", "Arto superiore", "Membre supérieur", "Obere Extremität", "上肢", "상지", "上肢", "Верхняя конечность", "Miembro superior", "Membro superior" }, regionUpperLimbButtonText);
        setLabel(new[] { "Lower Limb", "Arto inferiore", "Membre inférieur", "Untere Extremität", "下肢", "하지", "下肢", "Нижняя конечность", "Miembro inferior", "Membro inferior" }, regionLowerLimbButtonText);

        //Left and right panels
        setLabel(new[] { "Systems", "Sistemi", "Systèmes", "Systeme", "系統", "계통", "系统", "Системы", "Sistemas", "Sistemas" }, systemsButtonText, filterGroupsModelsTitleText);
        // Here the filter button and the filter panel title share one word.
        setLabel(new[] { "Filter", "Filtro", "Filtre", "Filter", "フィルター", "필터", "筛选", "Фильтр", "Filtro", "Filtro" }, filterButtonText, filterGroupsTitleText);
        setLabel(new[] { "Index", "Indice", "Index", "Index", "索引", "색인", "索引", "Указатель", "Índice", "Índice" }, indexButtonText);
        setLabel(new[] { "Quiz", "Quiz", "Quiz", "Quiz", "クイズ", "퀴즈", "测验", "Тест", "Cuestionario", "Quiz" }, quizButtonText);
        // The language button and the language panel title share one word.
        setLabel(new[] { "Language", "Lingua", "Langue", "Sprache", "言語", "언어", "语言", "Язык", "Idioma", "Idioma" }, languageButtonText, languageTitleText);
        // Both captions of the interface hide/show control are written now, whatever state that
        // control is in. The hide caption is shared with hideButtonText.
        setLabel(new[] { "Hide", "Nascondi", "Masquer", "Ausblenden", "隠す", "숨기기", "隐藏", "Скрыть", "Ocultar", "Ocultar" }, hideInterfaceButtonHideText, hideButtonText);
        setLabel(new[] { "Show", "Mostra", "Afficher", "Einblenden", "表示", "보이기", "显示", "Показать", "Mostrar", "Mostrar" }, hideInterfaceButtonShowText);
        // unhideAllButtonText is one of the texts that the player also gives a Button, so its
        // caption appears on a clickable object.
        setLabel(new[] { "Show All", "Mostra tutto", "Tout afficher", "Alle einblenden", "すべて表示", "모두 보이기", "全部显示", "Показать все", "Mostrar todo", "Mostrar tudo" }, unhideAllButtonText);
        setLabel(new[] { "Frame All", "Inquadra tutto", "Tout cadrer", "Alles einpassen", "全体表示", "전체 보기", "整体视图", "Показать целиком", "Encuadrar todo", "Enquadrar tudo" }, frameAllButtonText);
        // This is the caption of the button that opens the views panel. The individual view
        // captions are set further down.
        setLabel(new[] { "Views", "Viste", "Vues", "Ansichten", "ビュー", "보기", "视图", "Виды", "Vistas", "Vistas" }, povButtonText);

        //Details
        setLabel(new[] { "Origin", "Origine", "Origine", "Ursprung", "起始", "이는곳", "起点", "Начало", "Origen", "Origem" }, detailsOriginTitleText);
        // The detail titles are fixed labels. The detail values beside them are filled by other
        // code and are not touched here.
        setLabel(new[] { "Insertion", "Inserzione", "Terminaison", "Ansatz", "停止", "닿는곳", "止点", "Прикрепление", "Inserción", "Inserção" }, detailsInsertionTitleText);
        setLabel(new[] { "Innervation", "Innervazione", "Innervation", "Innervation", "神経支配", "신경지배", "神经支配", "Иннервация", "Inervación", "Inervação" }, detailsInnervationTitleText);
        setLabel(new[] { "Blood Supply", "Vascolarizzazione", "Vascularisation", "Blutversorgung", "血液供給", "혈액 공급", "血液供应", "Кровоснабжение", "Irrigación", "Irrigação" }, detailsBloodSupplyTitleText);
        setLabel(new[] { "Action", "Azione", "Action", "Funktion", "作用", "작용", "作用", "Функция", "Acción", "Ação" }, detailsActionTitleText);
        // A single list labels all six gallery buttons of the details panel alike.
        setLabel(new[] { "Gallery", "Galleria", "Galerie", "Galerie", "ギャラリー", "갤러리", "图库", "Галерея", "Galería", "Galeria" }, detailsNameGalleryButtonText, detailsOriginGalleryButtonText, detailsInsertionGalleryButtonText, detailsInnervationGalleryButtonText, detailsBloodSupplyGalleryButtonText, detailsActionGalleryButtonText);

        //Language
        setLabel(new[] { "Main language", "Lingua principale", "Langue principale", "Hauptsprache", "メイン言語", "주 언어", "主要语言", "Основной язык", "Idioma principal", "Idioma principal" }, languageMainText);
        // The secondary-language caption is still written in the main language, like every other
        // label here.
        setLabel(new[] { "Secondary language", "Lingua secondaria", "Langue secondaire", "Zweitsprache", "サブ言語", "보조 언어", "辅助语言", "Второй язык", "Idioma secundario", "Idioma secundário" }, languageSecondaryText);
        setLabel(new[] { "Names are shown in both languages.", "I nomi sono mostrati in entrambe le lingue.", "Les noms sont affichés dans les deux langues.", "Die Namen werden in beiden Sprachen angezeigt.", "名称は両方の言語で表示されます。", "이름이 두 언어로 표시됩니다.", "名称以两种语言显示。", "Названия показываются на обоих языках.", "Los nombres se muestran en ambos idiomas.", "Os nomes são exibidos nos dois idiomas." }, languageNoteText);
        // There are 21 texts: ten main-language flags in code order, then ten secondary flags in
        // the same order, then the Latin flag, which exists only among the secondary ones.
        Text[] flagTexts = { englishFlagMainLanguageButtonText, italianFlagMainLanguageButtonText, frenchFlagMainLanguageButtonText, germanFlagMainLanguageButtonText, japaneseFlagMainLanguageButtonText, koreanFlagMainLanguageButtonText, chineseFlagMainLanguageButtonText, russianFlagMainLanguageButtonText, spanishFlagMainLanguageButtonText, portugueseFlagMainLanguageButtonText,
            englishFlagSecondaryLanguageButtonText, italianFlagSecondaryLanguageButtonText, frenchFlagSecondaryLanguageButtonText, germanFlagSecondaryLanguageButtonText, japaneseFlagSecondaryLanguageButtonText, koreanFlagSecondaryLanguageButtonText, chineseFlagSecondaryLanguageButtonText, russianFlagSecondaryLanguageButtonText, spanishFlagSecondaryLanguageButtonText, portugueseFlagSecondaryLanguageButtonText, latinFlagSecondaryLanguageButtonText };
        string[] flagNames = { "English", "Italiano", "Français", "Deutsch", "日本語", "한국어", "中文", "Русский", "Español", "Português" };
        // Flags are filled by position, not through translate. Their names do not change with
        // languageMain, and no font is set on them.
        for (int i = 0; i < flagTexts.Length; i++)
            flagTexts[i].text = i < 20 ? flagNames[i % 10] : "Latina";

        //Help
        setLabel(new[] { "Rotate", "Ruota", "Pivoter", "Drehen", "回転", "회전", "旋转", "Вращение", "Girar", "Girar" }, helpOneFingerText);
        // The help texts pair each gesture or button with a short description. Every one goes
        // through setLabel, so all of them take the main language's font.
        setLabel(new[] { "Move", "Sposta", "Déplacer", "Verschieben", "移動", "이동", "平移", "Перемещение", "Mover", "Mover" }, helpTwoFingersMoveText);
        setLabel(new[] { "Zoom", "Zoom", "Zoom", "Zoomen", "ズーム", "확대/축소", "缩放", "Масштаб", "Zoom", "Zoom" }, helpTwoFingersZoomText);
        setLabel(new[] { "Select", "Seleziona", "Sélectionner", "Auswählen", "選択", "선택", "选择", "Выбрать", "Seleccionar", "Selecionar" }, helpSingleTapText);
        setLabel(new[] { "Isolate the structure", "Isola la struttura", "Isoler la structure", "Struktur isolieren", "構造を単独表示", "구조물 단독 보기", "单独显示结构", "Показать отдельно", "Aislar la estructura", "Isolar a estrutura" }, helpDoubleTapModelText);
        setLabel(new[] { "Zoom on the pin", "Zoom sul pin", "Zoomer sur le repère", "Auf den Pin zoomen", "ピンにズーム", "핀 확대", "放大标记", "Приблизить метку", "Acercar el marcador", "Aproximar o marcador" }, helpDoubleTapPinText);
        setLabel(new[] { "Choose a scene", "Scegli una scena", "Choisir une scène", "Szene wählen", "シーンを選択", "장면 선택", "选择场景", "Выбрать сцену", "Elegir una escena", "Escolher uma cena" }, helpSystemsButtonText);
        setLabel(new[] { "Show or hide systems", "Mostra o nascondi i sistemi", "Afficher ou masquer les systèmes", "Systeme ein- oder ausblenden", "系統の表示/非表示", "계통 보이기/숨기기", "显示或隐藏系统", "Показать или скрыть системы", "Mostrar u ocultar sistemas", "Mostrar ou ocultar sistemas" }, helpFilterButtonText);
        setLabel(new[] { "Index of structures", "Indice delle strutture", "Index des structures", "Verzeichnis der Strukturen", "構造の索引", "구조물 색인", "结构索引", "Указатель структур", "Índice de estructuras", "Índice de estruturas" }, helpIndexButtonText);
        setLabel(new[] { "Test yourself", "Mettiti alla prova", "Testez-vous", "Teste dein Wissen", "腕試し", "실력 테스트", "自我测试", "Проверьте себя", "Ponte a prueba", "Teste seus conhecimentos" }, helpQuizButtonText);
        setLabel(new[] { "Choose the languages", "Scegli le lingue", "Choisir les langues", "Sprachen wählen", "言語を選択", "언어 선택", "选择语言", "Выбрать языки", "Elegir los idiomas", "Escolher os idiomas" }, helpLanguageButtonText);
        // Each of these help captions also serves as the title of the panel it describes: settings
        // here, then share, info and store below.
        setLabel(new[] { "Settings", "Impostazioni", "Réglages", "Einstellungen", "設定", "설정", "设置", "Настройки", "Ajustes", "Configurações" }, helpSettingsButtonText, settingsTitleText);
        setLabel(new[] { "Share", "Condividi", "Partager", "Teilen", "共有", "공유", "分享", "Поделиться", "Compartir", "Compartilhar" }, helpShareButtonText, shareTitleText);
        setLabel(new[] { "Information", "Informazioni", "Informations", "Informationen", "情報", "정보", "信息", "Информация", "Información", "Informações" }, helpInfoButtonText, infoTitleText);
        setLabel(new[] { "More apps", "Altre app", "Autres applications", "Weitere Apps", "その他のアプリ", "다른 앱", "更多应用", "Другие приложения", "Más aplicaciones", "Mais aplicativos" }, helpStoreButtonText, storeTitleText);
        setLabel(new[] { "Show or hide the pins", "Mostra o nascondi i pin", "Afficher ou masquer les repères", "Pins ein- oder ausblenden", "ピンの表示/非表示", "핀 보이기/숨기기", "显示或隐藏标记", "Показать или скрыть метки", "Mostrar u ocultar los marcadores", "Mostrar ou ocultar os marcadores" }, helpPinsButtonText);
        setLabel(new[] { "Show all structures", "Mostra tutte le strutture", "Afficher toutes les structures", "Alle Strukturen einblenden", "すべての構造を表示", "모든 구조물 보이기", "显示所有结构", "Показать все структуры", "Mostrar todas las estructuras", "Mostrar todas as estruturas" }, helpUnhideAllButtonText);
        setLabel(new[] { "Hide the selected structure", "Nascondi la struttura selezionata", "Masquer la structure sélectionnée", "Ausgewählte Struktur ausblenden", "選択した構造を隠す", "선택한 구조물 숨기기", "隐藏所选结构", "Скрыть выбранную структуру", "Ocultar la estructura seleccionada", "Ocultar a estrutura selecionada" }, helpHideSelectedButtonText);
        // The two layer captions are written as a pair: one adds a muscle layer and the other
        // removes one.
        setLabel(new[] { "Add a muscle layer", "Aggiungi uno strato muscolare", "Ajouter une couche musculaire", "Muskelschicht hinzufügen", "筋肉の層を追加", "근육 층 추가", "添加肌肉层", "Добавить слой мышц", "Añadir una capa muscular", "Adicionar uma camada muscular" }, helpLayerMoreButtonText);
        setLabel(new[] { "One layer or all layers", "Uno strato o tutti gli strati", "Une couche ou toutes les couches", "Eine Schicht oder alle Schichten", "1層またはすべての層", "한 층 또는 모든 층", "单层或全部层", "Один слой или все слои", "Una capa o todas las capas", "Uma camada ou todas as camadas" }, helpLayerModeButtonText);
        setLabel(new[] { "Remove a muscle layer", "Rimuovi uno strato muscolare", "Retirer une couche musculaire", "Muskelschicht entfernen", "筋肉の層を除去", "근육 층 제거", "移除肌肉层", "Убрать слой мышц", "Quitar una capa muscular", "Remover uma camada muscular" }, helpLayerLessButtonText);
        // This is the help caption for the reset-view control, which is the frame-all action
        // labelled above.
        setLabel(new[] { "Reset the view", "Ripristina la vista", "Réinitialiser la vue", "Ansicht zurücksetzen", "表示をリセット", "보기 초기화", "重置视图", "Сбросить вид", "Restablecer la vista", "Redefinir a visualização" }, helpResetViewButtonText);
        setLabel(new[] { "Standard views", "Viste standard", "Vues standard", "Standardansichten", "標準ビュー", "표준 보기", "标准视图", "Стандартные виды", "Vistas estándar", "Vistas padrão" }, helpViewsButtonText);

        //Share
        setLabel(new[] { "Email", "Email", "E-mail", "E-Mail", "メール", "이메일", "电子邮件", "Эл. почта", "Correo", "E-mail" }, shareEmailText);
        // All ten entries here are the same service name, so translate changes nothing but the
        // font.
        setLabel(new[] { "Facebook", "Facebook", "Facebook", "Facebook", "Facebook", "Facebook", "Facebook", "Facebook", "Facebook", "Facebook" }, shareFacebookText);
        // The entries here are likewise identical, so only the font follows the main language.
        setLabel(new[] { "Twitter", "Twitter", "Twitter", "Twitter", "Twitter", "Twitter", "Twitter", "Twitter", "Twitter", "Twitter" }, shareTwitterText);
        setLabel(new[] { "Rate this app", "Valuta questa app", "Évaluer cette application", "Diese App bewerten", "このアプリを評価", "이 앱 평가하기", "评价此应用", "Оценить приложение", "Valorar esta aplicación", "Avaliar este aplicativo" }, shareRateText);

        //Info
        infoAppNameText.text = appFullName;
        // The info name is written directly from appFullName, with the font set by hand, because
        // it is not a ten-word list.
        infoAppNameText.font = font;
        setLabel(new[] { "Interactive 3D atlas of human anatomy.", "Atlante 3D interattivo di anatomia umana.", "Atlas 3D interactif d'anatomie humaine.", "Interaktiver 3D-Atlas der menschlichen Anatomie.", "人体解剖学のインタラクティブ3Dアトラス。", "인체 해부학 인터랙티브 3D 아틀라스.", "交互式人体解剖三维图谱。", "Интерактивный 3D-атлас анатомии человека.", "Atlas 3D interactivo de anatomía humana.", "Atlas 3D interativo de anatomia humana." }, infoText);
        // The link captions are localised, but the links they open are not set here.
        setLabel(new[] { "Website", "Sito web", "Site web", "Website", "ウェブサイト", "웹사이트", "网站", "Сайт", "Sitio web", "Site" }, infoWebsiteText);
        setLabel(new[] { "Facebook page", "Pagina Facebook", "Page Facebook", "Facebook-Seite", "Facebookページ", "페이스북 페이지", "Facebook 主页", "Страница в Facebook", "Página de Facebook", "Página do Facebook" }, infoFacebookText);
        setLabel(new[] { "YouTube channel", "Canale YouTube", "Chaîne YouTube", "YouTube-Kanal", "YouTubeチャンネル", "유튜브 채널", "YouTube 频道", "Канал на YouTube", "Canal de YouTube", "Canal do YouTube" }, infoYoutubeText);

        //Settings and store
        setLabel(new[] { "Background colour", "Colore di sfondo", "Couleur de fond", "Hintergrundfarbe", "背景色", "배경색", "背景颜色", "Цвет фона", "Color de fondo", "Cor de fundo" }, backgroundColorTitleText);
        // In the player, the free and full-version texts sit under the inactive Templates object,
        // so they never appear in the screen dump themselves.
        setLabel(new[] { "Free", "Gratis", "Gratuit", "Kostenlos", "無料", "무료", "免费", "Бесплатно", "Gratis", "Grátis" }, storeFreeAppText);
        setLabel(new[] { "Full", "Completa", "Complète", "Vollversion", "完全版", "정식판", "完整版", "Полная", "Completa", "Completa" }, storeFullVersionText);

        //Views
        setLabel(new[] { "Anterior", "Anteriore", "Antérieure", "Anterior", "前面", "앞면", "前面", "Передний", "Anterior", "Anterior" }, povAntButtonText);
        // The six view captions and All name the fixed buttons of the views panel. Per-scene view
        // buttons are filled by other code.
        setLabel(new[] { "Posterior", "Posteriore", "Postérieure", "Posterior", "後面", "뒷면", "后面", "Задний", "Posterior", "Posterior" }, povPosButtonText);
        setLabel(new[] { "Lateral", "Laterale", "Latérale", "Lateral", "外側", "가쪽", "外侧", "Боковой", "Lateral", "Lateral" }, povLatButtonText);
        setLabel(new[] { "Medial", "Mediale", "Médiale", "Medial", "内側", "안쪽", "内侧", "Медиальный", "Medial", "Medial" }, povMedButtonText);
        setLabel(new[] { "Superior", "Superiore", "Supérieure", "Superior", "上面", "위쪽", "上面", "Верхний", "Superior", "Superior" }, povSupButtonText);
        setLabel(new[] { "Inferior", "Inferiore", "Inférieure", "Inferior", "下面", "아래쪽", "下面", "Нижний", "Inferior", "Inferior" }, povInfButtonText);
        setLabel(new[] { "All", "Tutto", "Tout", "Alles", "全体", "전체", "全部", "Всё", "Todo", "Tudo" }, povButtonAllText);

        //Filter
        setLabel(new[] { "Pins", "Pin", "Repères", "Pins", "ピン", "핀", "标记", "Метки", "Marcadores", "Marcadores" }, filterGroupsPinsTitleText);

        //Banner
        bannerMuscularSystemFullTitleText.text = appFullName;
        // The banner title repeats the same localised app name as the info panel and is set
        // directly in the same way.
        bannerMuscularSystemFullTitleText.font = font;
        setLabel(new[] { "Full version", "Versione completa", "Version complète", "Vollversion", "完全版", "정식 버전", "完整版", "Полная версия", "Versión completa", "Versão completa" }, bannerMuscularSystemFullVersionText);
        // In the player, the banner texts sit inside the banner button, inside bannerCatfishPanel,
        // which is closed at start. The dump shows them only once that panel opens.
        setLabel(new[] { "All regions, every muscle layer and all pins", "Tutte le regioni, tutti gli strati muscolari e tutti i pin", "Toutes les régions, toutes les couches musculaires et tous les repères", "Alle Regionen, alle Muskelschichten und alle Pins", "すべての部位、すべての筋肉の層、すべてのピン", "모든 부위, 모든 근육 층, 모든 핀", "所有部位、所有肌肉层和所有标记", "Все области, все слои мышц и все метки", "Todas las regiones, todas las capas musculares y todos los marcadores", "Todas as regiões, todas as camadas musculares e todos os marcadores" }, bannerMuscularSystemFullFeaturesText);
    }
}
