-- schema.sql: stands in for the exam server's database (a SQL Server database in the product, a SQLite file
-- here, examserver.db, built by build.sh). These are the tables the client's remote helpers (SerialCodeRHelper,
-- CustomerRHelper, UserNoteRHelper) and ClientDataExchange read and write.
-- Content tables have the columns of the client's local tables of the same name (src/Data/ExamClient.sql), so a
-- download is a straight copy; ChangeDate columns (server only) tell the client what changed since its last sync.
-- Texts marked "enc" are stored DES-encrypted with the client's key (TALVITOR.Utility.DESEncrypt).
-- Dates are text "yyyy-MM-dd HH:mm:ss".

-- ===== Server bookkeeping =====

-- Server-only settings the client asks for (VersionDate: release date of the newest client).
CREATE TABLE ServerSetting (
    SetKey text PRIMARY KEY,
    SetValue text
);

-- Base items the client downloads whole (ItemName: Subject, Course, CusSetting). ChangeDate null = nothing to
-- offer yet; ImportDate = when the item was last rebuilt on the server.
CREATE TABLE BaseItem (
    ItemId int PRIMARY KEY,
    ItemName text NOT NULL,
    ChangeDate datetime,
    ImportDate datetime
);

-- ===== Base item "Course": the catalogue =====

CREATE TABLE CourseClass (
    ClassId int PRIMARY KEY,
    ParentId int NOT NULL DEFAULT 0,
    ClassName text,
    OrderNo int DEFAULT 0
);

-- FactPrice 0 = free course.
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

-- Class icons by ClassId.
CREATE TABLE app_type (
    apptypeid int PRIMARY KEY,
    FileContent blob
);

-- ===== Base item "Subject": question types and lookup lists =====

-- Per course and question type: caption, score, questions in a paper. CourseId 0 = the default scores.
CREATE TABLE CourseSubjectType (
    CourseId int NOT NULL,
    SubjectType int NOT NULL,
    TypeName text,
    Score decimal DEFAULT 0,
    Num int DEFAULT 0,
    PRIMARY KEY (CourseId, SubjectType)
);

CREATE TABLE SYS_DEPFORINDEXID (
    INDEXID int NOT NULL,
    FNAME text,
    Def_Type text NOT NULL,
    PRIMARY KEY (Def_Type, INDEXID)
);

-- Url enc.
CREATE TABLE Knowledge (
    KnowledgeId int PRIMARY KEY,
    Name text,
    Url text,
    OrderNo int DEFAULT 0
);

-- ===== Base item "CusSetting": settings, hosts, districts, announcements, ads, UI images =====

-- Settings the client copies into its own settings table.
CREATE TABLE CusSetting (
    Name text PRIMARY KEY,
    Value text
);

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

-- CourseId 0 = all courses; MsgText enc.
CREATE TABLE Message (
    MsgId int PRIMARY KEY,
    CourseId int DEFAULT 0,
    MsgText text,
    HtmlPath text
);

-- LinkUrl enc.
CREATE TABLE PhotoAd (
    AdId int PRIMARY KEY,
    AdName text,
    OrderNo int DEFAULT 0,
    LinkUrl text,
    ChangeDate datetime,
    Image blob
);

CREATE TABLE ui_setting_image (
    ImageKey text PRIMARY KEY,
    FileContent blob
);

-- ===== Course content (synced per course) =====

-- Chain = ",<root id>,...,<own id>,"; District '' = every district.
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
    AllowTest bool DEFAULT 0,
    ChangeDate datetime
);
CREATE INDEX IX_Chapter_Course ON Chapter (CourseId);

-- FileType 0 URL in FileContent (enc), 1 HTML in Content (enc).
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
    Content text,
    ChangeDate datetime
);
CREATE INDEX IX_CourseOutline_Course ON CourseOutline (CourseId);

-- Title, Question (the options), Answer, Description enc. Answer as the client stores answers: "B.", "A.C.",
-- "√"/"×", or the text.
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
    IsPublic bool DEFAULT 1,
    ChangeDate datetime
);
CREATE INDEX IX_Subject_Course ON Subject (CourseId);

-- Full details of a question, fetched after the question list.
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
    EntrustPeriod text
);

-- ===== Members =====

-- Passwords: SHA-256 (hex) of PasswordSalt + password.
CREATE TABLE Customer (
    CustomerId integer PRIMARY KEY AUTOINCREMENT,
    Name text NOT NULL,
    PasswordSalt text NOT NULL,
    PasswordHash text NOT NULL,
    EMail text DEFAULT '',
    Telephone text DEFAULT '',
    Country text DEFAULT '',
    IsTemporary bool DEFAULT 0,
    MachineId text DEFAULT '',
    AddTime datetime
);
CREATE UNIQUE INDEX UX_Customer_Name ON Customer (Name COLLATE NOCASE);

-- Mock exams members took, shown on the home page per course subclass.
CREATE TABLE SimulationLog (
    RecordId integer PRIMARY KEY AUTOINCREMENT,
    SubClassId int NOT NULL,
    CourseId int,
    UserId int,
    UserName text,
    CardName text,
    ResultPoint decimal DEFAULT 0,
    PassPoint decimal DEFAULT 0,
    AddTime datetime
);

-- ===== Uploaded by the clients =====
-- AuditStatus: 0 waiting, 1 accepted, 2 rejected (rejected notes are not shown to others).

-- Answer history per machine and question (UserId 0 = nobody logged in when it was sent).
CREATE TABLE UserSubjectHistory (
    MachineId text NOT NULL,
    SubjectId int NOT NULL,
    UserId int DEFAULT 0,
    MyAnswer text,
    IsCorrect bool,
    AnswerDate datetime,
    TotalCount int DEFAULT 0,
    WrongCount int DEFAULT 0,
    IsCollect bool DEFAULT 0,
    IsRemember bool DEFAULT 0,
    UploadDate datetime,
    PRIMARY KEY (MachineId, SubjectId)
);

-- Notes; ClientNoteId = the note's id on the machine that wrote it.
CREATE TABLE UserNote (
    NoteId integer PRIMARY KEY AUTOINCREMENT,
    MachineId text NOT NULL,
    ClientNoteId int NOT NULL,
    UserId int DEFAULT 0,
    SubjectId int NOT NULL,
    NoteText text,
    ChangeDate datetime,
    AuditStatus int DEFAULT 0
);
CREATE UNIQUE INDEX UX_UserNote_Client ON UserNote (MachineId, ClientNoteId);
CREATE INDEX IX_UserNote_Subject ON UserNote (SubjectId);

-- Error reports on questions (ErrorObject 0 the stem, 1 the options).
CREATE TABLE UserSubjectError (
    MachineId text NOT NULL,
    SubjectId int NOT NULL,
    UserId int DEFAULT 0,
    ErrorObject int DEFAULT 0,
    ErrorText text,
    ChangeDate datetime,
    AuditStatus int DEFAULT 0,
    PRIMARY KEY (MachineId, SubjectId)
);

-- Mock papers and their questions; PaperId = the paper's id on the machine that made it.
CREATE TABLE UserPaper (
    MachineId text NOT NULL,
    PaperId int NOT NULL,
    UserId int NOT NULL,
    CourseId int NOT NULL,
    ChapterId int DEFAULT 0,
    PaperName text,
    TotalScore decimal DEFAULT 0,
    Minutes int DEFAULT 0,
    Score decimal DEFAULT 0,
    UseSeconds int DEFAULT 0,
    CreateDate datetime,
    ExamDate datetime,
    PRIMARY KEY (MachineId, PaperId)
);
CREATE TABLE UserPaperDetail (
    MachineId text NOT NULL,
    PaperId int NOT NULL,
    SubjectId int NOT NULL,
    SubjectType int,
    OrderNo int,
    Score decimal DEFAULT 0,
    MyAnswer text,
    IsCorrect bool,
    GetScore decimal DEFAULT 0,
    PRIMARY KEY (MachineId, PaperId, SubjectId)
);
