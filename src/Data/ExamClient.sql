-- ExamClient.sql: the schema of the client's local SQLite database (ExamClient.db).
-- DBUtility runs this script when the database file is missing. Catalogue and question rows come down
-- from the exam server; answers, notes, papers, settings and serial codes are kept here.
-- Texts marked "enc" are stored DES-encrypted and decrypted by VariableHelper.DecryptToString.

-- Settings: one key/value table (CusSettingHelper).
CREATE TABLE CusSetting (
    Name text PRIMARY KEY,
    Value text
);

-- Course classes (ParentId 0) and their subclasses (ParentId = the class).
CREATE TABLE CourseClass (
    ClassId int PRIMARY KEY,
    ParentId int NOT NULL DEFAULT 0,
    ClassName text,
    OrderNo int DEFAULT 0
);

-- Courses. FactPrice 0 = free course. PaperScore/PaperMinutes: the course's paper rule (0 = none).
CREATE TABLE Course (
    CourseId int PRIMARY KEY,
    ClassId int,
    SubClassId int,
    CourseName text,
    Pinyin text,
    CourseImage blob,
    RetailPrice int DEFAULT 0,
    FactPrice int DEFAULT 0,
    AllowTest bool DEFAULT 0,
    PaperScore decimal DEFAULT 0,
    PaperMinutes int DEFAULT 0,
    OrderNo int DEFAULT 0
);

-- Per course and question type: caption, score of one question and number of questions in a paper.
-- Rows with CourseId 0 hold the default score of each type.
CREATE TABLE CourseSubjectType (
    CourseId int NOT NULL,
    SubjectType int NOT NULL,
    TypeName text,
    Score decimal DEFAULT 0,
    Num int DEFAULT 0,
    PRIMARY KEY (CourseId, SubjectType)
);

-- The user's practice state per course: list or single mode, last chapter and question, daily goal.
CREATE TABLE MyCourse (
    CourseId int PRIMARY KEY,
    TestMode int,
    LastChapterId int DEFAULT 0,
    LastSubjectId int DEFAULT 0,
    PlanCount int DEFAULT 0
);

-- Sync bookkeeping per downloaded course (ClientDataExchange). No row = the course is not on this machine.
-- "My courses" are the courses whose chapters are here; removing one (CourseHelper.RemoveItemFromMyCourse)
-- deletes its content and this row, so entering it again downloads it whole.
CREATE TABLE CourseDownload (
    CourseId int PRIMARY KEY,
    District text,
    ChapterDate datetime,
    OutlineDate datetime,
    SubjectDate datetime,
    DeleteDate datetime,
    DownloadDate datetime
);

-- Chapters. Chain = ",<root id>,...,<own id>,". ChapterType: an INDEXID of SYS_DEPFORINDEXID (CHAPTER_TYPE);
-- 1 = an exam chapter (a fixed paper), taken with ExamMinutes; AllowTest: a free user may take it.
-- District '' = every district.
CREATE TABLE Chapter (
    Id int PRIMARY KEY,
    CourseId int NOT NULL,
    ParentId int NOT NULL DEFAULT 0,
    ChapterName text,
    ChapterType int DEFAULT 0,
    Chain text,
    District text DEFAULT '',
    OrderNo int DEFAULT 0,
    ExamMinutes int DEFAULT 0,
    AllowTest bool DEFAULT 0
);
CREATE INDEX IX_Chapter_Course ON Chapter (CourseId);

-- Lookup lists (Def_Type 'CHAPTER_TYPE': INDEXID = Chapter.ChapterType, FNAME its name).
CREATE TABLE SYS_DEPFORINDEXID (
    INDEXID int NOT NULL,
    FNAME text,
    Def_Type text NOT NULL,
    PRIMARY KEY (Def_Type, INDEXID)
);

-- Questions. Title, Question (the options), Answer and Description are enc. Answer is stored as the
-- captions each followed by "." ("B.", "A.C."). Score 0 = the type's score.
CREATE TABLE Subject (
    SubjectId int PRIMARY KEY,
    CourseId int NOT NULL,
    ChapterId int NOT NULL,
    SubjectType int NOT NULL,
    Title text,
    Question text,
    Answer text,
    AnswerCount int DEFAULT 0,
    Description text,
    Score decimal DEFAULT 0,
    OrderNo int DEFAULT 0,
    IsPublic bool DEFAULT 1
);
CREATE INDEX IX_Subject_Course ON Subject (CourseId);
CREATE INDEX IX_Subject_Chapter ON Subject (ChapterId);

-- Full details of a question, downloaded later. Level '1' = present, '0' = the server had none.
CREATE TABLE TestContent (
    SubjectId int PRIMARY KEY,
    Content text,
    Options text,
    VoiceFile text,
    VoiceContent text,
    VoiceContentLen int,
    Image1 blob,
    Image2 blob,
    Image3 blob,
    Image4 blob,
    Image5 blob,
    Image6 blob,
    BestSummary text,
    BestContent text,
    AnswerSearch text,
    EntrustRole text,
    EntrustPeriod text,
    Level text
);

-- The user's answer history, one row per question: last answer, times answered and wrong,
-- favourite (IsCollect) and remembered (IsRemember) flags.
CREATE TABLE SubjectHistory (
    SubjectId int PRIMARY KEY,
    MyAnswer text,
    IsCorrect bool,
    AnswerDate datetime,
    TotalCount int DEFAULT 0,
    WrongCount int DEFAULT 0,
    IsCollect bool DEFAULT 0,
    IsRemember bool DEFAULT 0,
    ChangeDate datetime
);

-- Community marks of the user (CommunityPanel adds nValue to older files).
CREATE TABLE datCommuntityForUser (
    iSubjectId int,
    cType text
);

-- Own notes and error reports on questions.
CREATE TABLE SubjectNote (
    NoteId integer PRIMARY KEY AUTOINCREMENT,
    SubjectId int NOT NULL,
    NoteText text,
    ChangeDate datetime
);
CREATE TABLE SubjectError (
    SubjectId int PRIMARY KEY,
    ErrorObject int DEFAULT 0,
    ErrorText text,
    ChangeDate datetime
);

-- Papers: ChapterId 0 = built by the user, else the exam chapter it was drawn from.
-- Minutes = time allowed; ExamDate null = not taken yet.
CREATE TABLE Paper (
    PaperId integer PRIMARY KEY AUTOINCREMENT,
    CourseId int NOT NULL,
    ChapterId int DEFAULT 0,
    PaperName text,
    TotalScore decimal DEFAULT 0,
    Minutes int DEFAULT 0,
    Score decimal DEFAULT 0,
    UseSeconds int DEFAULT 0,
    CreateDate datetime,
    ExamDate datetime
);
CREATE TABLE PaperDetail (
    PaperId int NOT NULL,
    SubjectId int NOT NULL,
    SubjectType int,
    OrderNo int,
    Score decimal DEFAULT 0,
    MyAnswer text,
    IsCorrect bool,
    GetScore decimal DEFAULT 0,
    PRIMARY KEY (PaperId, SubjectId)
);

-- Course outline (teaching content). FileType 0 URL in FileContent (enc), 1 HTML in Content (enc), else text.
CREATE TABLE CourseOutline (
    OutlineId int PRIMARY KEY,
    CourseId int NOT NULL,
    TitleNo text,
    TitleName text,
    PointRate int DEFAULT 0,
    FileType int,
    IsTry bool DEFAULT 0,
    ExamPointClassroomCode text DEFAULT '',
    FileContent text,
    Content text
);
CREATE INDEX IX_CourseOutline_Course ON CourseOutline (CourseId);

-- Knowledge links (Url enc).
CREATE TABLE Knowledge (
    KnowledgeId int PRIMARY KEY,
    Name text,
    Url text,
    OrderNo int DEFAULT 0
);

-- Announcements (CourseId 0 = all courses; MsgText enc) and photo ads (LinkUrl enc).
-- PhotoAd is read by position: [3] LinkUrl, [5] Image.
CREATE TABLE Message (
    MsgId int PRIMARY KEY,
    CourseId int DEFAULT 0,
    MsgText text,
    HtmlPath text
);
CREATE TABLE PhotoAd (
    AdId int PRIMARY KEY,
    AdName text,
    OrderNo int DEFAULT 0,
    LinkUrl text,
    ChangeDate datetime,
    Image blob
);

-- Images: class icons by ClassId, and UI images by key.
CREATE TABLE app_type (
    apptypeid int PRIMARY KEY,
    FileContent blob
);
CREATE TABLE ui_setting_image (
    ImageKey text PRIMARY KEY,
    FileContent blob
);

-- Server hosts to choose from, and districts.
CREATE TABLE Host (
    HostCode text PRIMARY KEY,
    HostName text,
    HostAddress text,
    DbPort int,
    Username text,
    DbUserPassword text
);
CREATE TABLE District (
    DistrictName text PRIMARY KEY,
    OrderNo int DEFAULT 0
);

-- Base items last synced (ItemName: Subject, Course, CusSetting).
CREATE TABLE BaseItem (
    ItemId int PRIMARY KEY,
    ItemName text,
    ChangeDate datetime
);

-- Serial codes the server issued for this machine. Grant 1 standard, 2 advanced; EndDate the last valid day.
CREATE TABLE SerialCode (
    CourseId int NOT NULL,
    MachineId text NOT NULL,
    SerialCode text,
    Grant int DEFAULT 1,
    EndDate datetime,
    PRIMARY KEY (CourseId, MachineId)
);

-- Read-only views in the shape the given search SQL reads (frmSearchSubject). csubjectname: the course's name of
-- the question type, else the default name.
CREATE VIEW DT_CourseSubject AS
SELECT s.SubjectId AS isubjectid, s.CourseId AS icourseid, s.ChapterId AS ichapterid, s.SubjectType AS itype,
       s.Title AS ctitle, c.ChapterName AS gcchaptername, s.Question AS cquestion, h.AnswerDate AS danswerdate
FROM Subject s
LEFT JOIN Chapter c ON c.Id = s.ChapterId
LEFT JOIN SubjectHistory h ON h.SubjectId = s.SubjectId;

CREATE VIEW DT_SysSymbol AS
SELECT s.SubjectId AS isubjectid, s.CourseId AS icourseid, coalesce(nullif(t.TypeName, ''), d.TypeName) AS csubjectname
FROM Subject s
LEFT JOIN CourseSubjectType t ON t.CourseId = s.CourseId AND t.SubjectType = s.SubjectType
LEFT JOIN CourseSubjectType d ON d.CourseId = 0 AND d.SubjectType = s.SubjectType;

-- sync bookkeeping
-- (added for ClientDataExchange)
-- The base items this client downloads; ChangeDate null = never downloaded, so the first sync takes them all.
INSERT INTO BaseItem (ItemId, ItemName) VALUES (1, 'Subject'), (2, 'Course'), (3, 'CusSetting');

-- What was last sent to the server of each answer-history row, note and error report (ItemType 'history',
-- 'note', 'error'; ItemId the SubjectId or NoteId): the sent values as one text, so a row is sent again only when
-- it changes. AuditStatus: the server's audit of a sent note or error report (0 waiting, 1 accepted, 2 rejected).
CREATE TABLE UploadLog (
    ItemType text NOT NULL,
    ItemId int NOT NULL,
    Signature text,
    AuditStatus int,
    PRIMARY KEY (ItemType, ItemId)
);

-- Mock papers taken down from the member's account on the server (made on another machine): the server's
-- MachineId and PaperId, and the local PaperId, so each comes down once and is not sent back as this machine's.
CREATE TABLE PaperImport (
    MachineId text NOT NULL,
    RemotePaperId int NOT NULL,
    PaperId int NOT NULL,
    PRIMARY KEY (MachineId, RemotePaperId)
);
