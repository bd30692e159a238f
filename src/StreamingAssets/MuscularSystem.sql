-- The app's database, as SQL text; the build turns it into MuscularSystem.sqlite with sqlite3.
-- Columns sit where dbAccess reads them. Languages always come in this order: en, it, fr, de, jp, ko, zh, ru, es, pt.

CREATE TABLE groups (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, sort INTEGER);
INSERT INTO groups VALUES
 (1, 'Bones', 'Ossa', 'Os', 'Knochen', '骨', '뼈', '骨骼', 'Кости', 'Huesos', 'Ossos', 1),
 (2, 'Muscles', 'Muscoli', 'Muscles', 'Muskeln', '筋肉', '근육', '肌肉', 'Мышцы', 'Músculos', 'Músculos', 2),
 (6, 'Nerves', 'Nervi', 'Nerfs', 'Nerven', '神経', '신경', '神经', 'Нервы', 'Nervios', 'Nervos', 3),
 (4, 'Veins', 'Vene', 'Veines', 'Venen', '静脈', '정맥', '静脉', 'Вены', 'Venas', 'Veias', 4),
 (5, 'Arteries', 'Arterie', 'Artères', 'Arterien', '動脈', '동맥', '动脉', 'Артерии', 'Arterias', 'Artérias', 5);

-- region_id: 1 Head, 2 Trunk, 3 Upper Limb, 4 Lower Limb. en_name is the name of the scene that load_scene loads.
CREATE TABLE scenes (id INTEGER PRIMARY KEY, group_id INTEGER, region_id INTEGER, sort INTEGER, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, pins_bones_enabled INTEGER);
INSERT INTO scenes VALUES
 (1, 2, 1, 1, 'Head Muscles', 'Muscoli della testa', 'Muscles de la tête', 'Kopfmuskeln', '頭部の筋肉', '머리 근육', '头部肌肉', 'Мышцы головы', 'Músculos de la cabeza', 'Músculos da cabeça', 1),
 (2, 2, 2, 1, 'Trunk Muscles', 'Muscoli del tronco', 'Muscles du tronc', 'Rumpfmuskeln', '体幹の筋肉', '몸통 근육', '躯干肌肉', 'Мышцы туловища', 'Músculos del tronco', 'Músculos do tronco', 0),
 (3, 2, 3, 1, 'Upper Limb Muscles', 'Muscoli dell''arto superiore', 'Muscles du membre supérieur', 'Muskeln der oberen Extremität', '上肢の筋肉', '상지 근육', '上肢肌肉', 'Мышцы верхней конечности', 'Músculos del miembro superior', 'Músculos do membro superior', 0),
 (4, 2, 4, 1, 'Lower Limb Muscles', 'Muscoli dell''arto inferiore', 'Muscles du membre inférieur', 'Muskeln der unteren Extremität', '下肢の筋肉', '하지 근육', '下肢肌肉', 'Мышцы нижней конечности', 'Músculos del miembro inferior', 'Músculos do membro inferior', 0),
 (5, 1, 1, 2, 'Skull', 'Cranio', 'Crâne', 'Schädel', '頭蓋骨', '두개골', '颅骨', 'Череп', 'Cráneo', 'Crânio', 1);

CREATE TABLE pov (scene_id INTEGER, pov_number INTEGER, en_label TEXT, it_label TEXT, fr_label TEXT, de_label TEXT, jp_label TEXT, ko_label TEXT, zh_label TEXT, ru_label TEXT, es_label TEXT, pt_label TEXT);
INSERT INTO pov VALUES
 (1, 1, 'Muscles of facial expression', 'Muscoli mimici', 'Muscles de la mimique', 'Mimische Muskulatur', '表情筋', '얼굴 표정근', '表情肌', 'Мимические мышцы', 'Músculos de la expresión facial', 'Músculos da expressão facial'),
 (1, 2, 'Muscles of mastication', 'Muscoli masticatori', 'Muscles masticateurs', 'Kaumuskulatur', '咀嚼筋', '씹기 근육', '咀嚼肌', 'Жевательные мышцы', 'Músculos masticadores', 'Músculos da mastigação');

CREATE TABLE models_bones (id INTEGER PRIMARY KEY, group_id INTEGER, en TEXT, it TEXT, fr TEXT, de TEXT, jp TEXT, ko TEXT, zh TEXT, ru TEXT, es TEXT, pt TEXT, latin TEXT);
INSERT INTO models_bones VALUES
 (1, 1, 'Frontal bone', 'Osso frontale', 'Os frontal', 'Stirnbein', '前頭骨', '이마뼈', '额骨', 'Лобная кость', 'Hueso frontal', 'Osso frontal', 'Os frontale'),
 (2, 1, 'Mandible', 'Mandibola', 'Mandibule', 'Unterkiefer', '下顎骨', '아래턱뼈', '下颌骨', 'Нижняя челюсть', 'Mandíbula', 'Mandíbula', 'Mandibula');

-- layer: the higher, the more superficial (the view opens on the outermost layer).
CREATE TABLE models_muscles (id INTEGER PRIMARY KEY, group_id INTEGER, en TEXT, it TEXT, fr TEXT, de TEXT, jp TEXT, ko TEXT, zh TEXT, ru TEXT, es TEXT, pt TEXT, latin TEXT,
 origin_en TEXT, origin_it TEXT, origin_fr TEXT, origin_de TEXT, origin_jp TEXT, origin_latin TEXT, layer INTEGER);
INSERT INTO models_muscles VALUES
 (1, 2, 'Masseter', 'Massetere', 'Masséter', 'Kaumuskel', '咬筋', '깨물근', '咬肌', 'Жевательная мышца', 'Masetero', 'Masseter', 'Musculus masseter',
  'Zygomatic arch', 'Arco zigomatico', 'Arcade zygomatique', 'Jochbogen', '頬骨弓', 'Arcus zygomaticus', 3),
 (2, 2, 'Orbicularis oris', 'Orbicolare della bocca', 'Orbiculaire de la bouche', 'Ringmuskel des Mundes', '口輪筋', '입둘레근', '口轮匝肌', 'Круговая мышца рта', 'Orbicular de la boca', 'Orbicular da boca', 'Musculus orbicularis oris',
  'Maxilla and mandible', 'Mascella e mandibola', 'Maxillaire et mandibule', 'Ober- und Unterkiefer', '上顎骨と下顎骨', 'Maxilla et mandibula', 3),
 (3, 2, 'Temporalis', 'Temporale', 'Temporal', 'Schläfenmuskel', '側頭筋', '관자근', '颞肌', 'Височная мышца', 'Temporal', 'Temporal', 'Musculus temporalis',
  'Temporal fossa', 'Fossa temporale', 'Fosse temporale', 'Schläfengrube', '側頭窩', 'Fossa temporalis', 2),
 (4, 2, 'Buccinator', 'Buccinatore', 'Buccinateur', 'Wangenmuskel', '頬筋', '볼근', '颊肌', 'Щёчная мышца', 'Buccinador', 'Bucinador', 'Musculus buccinator',
  'Alveolar processes of maxilla and mandible', 'Processi alveolari della mascella e della mandibola', 'Processus alvéolaires du maxillaire et de la mandibule', 'Alveolarfortsätze von Ober- und Unterkiefer', '上顎骨と下顎骨の歯槽突起', 'Processus alveolares maxillae et mandibulae', 2),
 (5, 2, 'Lateral pterygoid', 'Pterigoideo laterale', 'Ptérygoïdien latéral', 'Seitlicher Flügelmuskel', '外側翼突筋', '가쪽날개근', '翼外肌', 'Латеральная крыловидная мышца', 'Pterigoideo lateral', 'Pterigóideo lateral', 'Musculus pterygoideus lateralis',
  'Greater wing of sphenoid and lateral pterygoid plate', 'Grande ala dello sfenoide e lamina laterale del processo pterigoideo', 'Grande aile du sphénoïde et lame latérale du processus ptérygoïde', 'Großer Keilbeinflügel und seitliche Platte des Flügelfortsatzes', '蝶形骨大翼と翼状突起外側板', 'Ala major ossis sphenoidalis et lamina lateralis processus pterygoidei', 1);

CREATE TABLE models_nerves (id INTEGER PRIMARY KEY, group_id INTEGER, en TEXT, it TEXT, fr TEXT, de TEXT, jp TEXT, ko TEXT, zh TEXT, ru TEXT, es TEXT, pt TEXT, latin TEXT);
INSERT INTO models_nerves VALUES
 (1, 6, 'Facial nerve', 'Nervo facciale', 'Nerf facial', 'Gesichtsnerv', '顔面神経', '얼굴신경', '面神经', 'Лицевой нерв', 'Nervio facial', 'Nervo facial', 'Nervus facialis');

CREATE TABLE models_veins (id INTEGER PRIMARY KEY, group_id INTEGER, en TEXT, it TEXT, fr TEXT, de TEXT, jp TEXT, ko TEXT, zh TEXT, ru TEXT, es TEXT, pt TEXT, latin TEXT);
INSERT INTO models_veins VALUES
 (1, 4, 'Internal jugular vein', 'Vena giugulare interna', 'Veine jugulaire interne', 'Innere Drosselvene', '内頸静脈', '속목정맥', '颈内静脉', 'Внутренняя яремная вена', 'Vena yugular interna', 'Veia jugular interna', 'Vena jugularis interna');

CREATE TABLE models_arteries (id INTEGER PRIMARY KEY, group_id INTEGER, en TEXT, it TEXT, fr TEXT, de TEXT, jp TEXT, ko TEXT, zh TEXT, ru TEXT, es TEXT, pt TEXT, latin TEXT);
INSERT INTO models_arteries VALUES
 (1, 5, 'Common carotid artery', 'Arteria carotide comune', 'Artère carotide commune', 'Gemeinsame Halsschlagader', '総頸動脈', '온목동맥', '颈总动脉', 'Общая сонная артерия', 'Arteria carótida común', 'Artéria carótida comum', 'Arteria carotis communis');

CREATE TABLE pins_bones (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, latin_name TEXT);
INSERT INTO pins_bones VALUES
 (1, 'Mental foramen', 'Forame mentale', 'Foramen mentonnier', 'Foramen mentale', 'オトガイ孔', '턱끝구멍', '颏孔', 'Подбородочное отверстие', 'Agujero mentoniano', 'Forame mentual', 'Foramen mentale'),
 (2, 'Supraorbital foramen', 'Forame sopraorbitario', 'Foramen supra-orbitaire', 'Foramen supraorbitale', '眼窩上孔', '눈확위구멍', '眶上孔', 'Надглазничное отверстие', 'Agujero supraorbitario', 'Forame supraorbital', 'Foramen supraorbitale');

CREATE TABLE pins_muscles (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, latin_name TEXT);
INSERT INTO pins_muscles VALUES
 (1, 'Parotid duct', 'Dotto parotideo', 'Conduit parotidien', 'Ohrspeicheldrüsengang', '耳下腺管', '귀밑샘관', '腮腺管', 'Проток околоушной железы', 'Conducto parotídeo', 'Ducto parotídeo', 'Ductus parotideus');

CREATE TABLE pins_nerves (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, latin_name TEXT);
CREATE TABLE pins_veins (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, latin_name TEXT);
CREATE TABLE pins_arteries (id INTEGER PRIMARY KEY, en_name TEXT, it_name TEXT, fr_name TEXT, de_name TEXT, jp_name TEXT, ko_name TEXT, zh_name TEXT, ru_name TEXT, es_name TEXT, pt_name TEXT, latin_name TEXT);

-- Images are Resources/Gallery/gallery_img_<id>; row 2 has none, so its gallery logs "Image not found".
CREATE TABLE gallery (id INTEGER PRIMARY KEY, model_id INTEGER, group_id INTEGER, type TEXT, en_label TEXT, it_label TEXT, fr_label TEXT, de_label TEXT, jp_label TEXT, ko_label TEXT, zh_label TEXT, ru_label TEXT, es_label TEXT, pt_label TEXT);
INSERT INTO gallery VALUES
 (1, 1, 2, 'name', 'Masseter, lateral view', 'Massetere, veduta laterale', 'Masséter, vue latérale', 'Kaumuskel, Seitenansicht', '咬筋（外側面）', '깨물근, 가쪽 모습', '咬肌，外侧观', 'Жевательная мышца, вид сбоку', 'Masetero, vista lateral', 'Masseter, vista lateral'),
 (2, 1, 1, 'name', 'Frontal bone, anterior view', 'Osso frontale, veduta anteriore', 'Os frontal, vue antérieure', 'Stirnbein, Vorderansicht', '前頭骨（前面）', '이마뼈, 앞 모습', '额骨，前面观', 'Лобная кость, вид спереди', 'Hueso frontal, vista anterior', 'Osso frontal, vista anterior');

-- group_name is the pin table's name less "pins_". Images are Resources/Gallery/gallery_pin_img_<id>.
CREATE TABLE galleryPin (id INTEGER PRIMARY KEY, pin_id INTEGER, group_name TEXT, en_label TEXT, it_label TEXT, fr_label TEXT, de_label TEXT, jp_label TEXT, ko_label TEXT, zh_label TEXT, ru_label TEXT, es_label TEXT, pt_label TEXT);
INSERT INTO galleryPin VALUES
 (1, 1, 'bones', 'Mental foramen, lateral view', 'Forame mentale, veduta laterale', 'Foramen mentonnier, vue latérale', 'Foramen mentale, Seitenansicht', 'オトガイ孔（外側面）', '턱끝구멍, 가쪽 모습', '颏孔，外侧观', 'Подбородочное отверстие, вид сбоку', 'Agujero mentoniano, vista lateral', 'Forame mentual, vista lateral');

-- app_id is the number that openAppStore knows; the rows titled as appShortName are this app.
CREATE TABLE store (id INTEGER PRIMARY KEY, app_id INTEGER, sort INTEGER, en_title TEXT, it_title TEXT, fr_title TEXT, de_title TEXT, jp_title TEXT, ko_title TEXT, zh_title TEXT, ru_title TEXT, es_title TEXT, pt_title TEXT, type TEXT);
INSERT INTO store VALUES
 (1, 1, 1, 'Skeletal System', 'Sistema Scheletrico', 'Système Squelettique', 'Skelettsystem', '骨格系', '골격계통', '骨骼系统', 'Скелетная система', 'Sistema Esquelético', 'Sistema Esquelético', 'Full'),
 (2, 2, 2, 'Skeletal System', 'Sistema Scheletrico', 'Système Squelettique', 'Skelettsystem', '骨格系', '골격계통', '骨骼系统', 'Скелетная система', 'Sistema Esquelético', 'Sistema Esquelético', 'Lite'),
 (3, 3, 3, 'Muscular System', 'Sistema Muscolare', 'Système Musculaire', 'Muskulatursystem', '筋肉系', '근육계통', '肌肉系统', 'Мышечная система', 'Sistema Muscular', 'Sistema Muscular', 'Full'),
 (4, 4, 4, 'Muscular System', 'Sistema Muscolare', 'Système Musculaire', 'Muskulatursystem', '筋肉系', '근육계통', '肌肉系统', 'Мышечная система', 'Sistema Muscular', 'Sistema Muscular', 'Lite'),
 (5, 5, 5, 'Brain', 'Cervello', 'Cerveau', 'Gehirn', '脳', '뇌', '大脑', 'Мозг', 'Cerebro', 'Cérebro', 'Full'),
 (6, 7, 6, 'Heart', 'Cuore', 'Cœur', 'Herz', '心臓', '심장', '心脏', 'Сердце', 'Corazón', 'Coração', 'Full');
