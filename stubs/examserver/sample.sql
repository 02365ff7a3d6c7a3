-- sample.sql: stands in for the exam server's data: a small made-up sample loaded into examserver.db by build.sh
-- after schema.sql. Nothing here is real: names, texts, numbers and links are invented.
-- Encrypted texts are TALVITOR.Utility.DESEncrypt ciphertexts; the plain text follows each in a comment
-- ("\r\n" there is a line break).
-- No serial code has ever been issued, and the server grants no trial.

-- Server settings: release date of the newest client (older than any client build, so no update is offered).
INSERT INTO ServerSetting (SetKey, SetValue) VALUES ('VersionDate', '2020-01-01');

-- Base items the client downloads.
INSERT INTO BaseItem (ItemId, ItemName, ChangeDate, ImportDate) VALUES
    (1, 'Subject', '2025-01-01 08:00:00', '2025-01-01 08:00:00'),
    (2, 'Course', '2025-01-01 08:00:00', '2025-01-01 08:00:00'),
    (3, 'CusSetting', '2025-01-01 08:00:00', '2025-01-01 08:00:00');

-- ===== Course: classes (ParentId 0) and subclasses =====
INSERT INTO CourseClass (ClassId, ParentId, ClassName, OrderNo) VALUES
    (1, 0, '财会类', 1),
    (2, 0, '计算机类', 2),
    (3, 0, '语言类', 3),
    (11, 1, '会计从业', 1),
    (12, 1, '初级会计', 2),
    (21, 2, '计算机等级', 1),
    (31, 3, '大学英语', 1);

-- One free course (FactPrice 0) and one paid course.
INSERT INTO Course (CourseId, ClassId, SubClassId, CourseName, Pinyin, CourseImage, RetailPrice, FactPrice, AllowTest, PaperScore, PaperMinutes, OrderNo) VALUES
    (1001, 1, 11, '会计基础（免费体验）', 'kjjc', NULL, 0, 0, 1, 19, 30, 1),
    (2001, 2, 21, '计算机一级基础', 'jsjyj', NULL, 120, 80, 1, 4, 10, 1);

-- ===== Subject: question types per course (CourseId 0 = defaults) and lookup lists =====
INSERT INTO CourseSubjectType (CourseId, SubjectType, TypeName, Score, Num) VALUES
    (0, 0, '单选题', 1, 0), (0, 1, '多选题', 2, 0), (0, 2, '判断题', 1, 0), (0, 3, '填空题', 2, 0),
    (0, 4, '问答题', 5, 0), (0, 5, '单字题', 1, 0), (0, 6, '猜词组题', 2, 0),
    (1001, 0, '单项选择题', 2, 2), (1001, 1, '多项选择题', 3, 1), (1001, 2, '判断题', 2, 1), (1001, 3, '填空题', 2, 1),
    (1001, 4, '简答题', 5, 1), (1001, 5, '单字题', 1, 1), (1001, 6, '猜词组题', 2, 1),
    (2001, 0, '单项选择题', 2, 1), (2001, 2, '判断题', 2, 1);

INSERT INTO SYS_DEPFORINDEXID (INDEXID, FNAME, Def_Type) VALUES
    (0, '章', 'CHAPTER_TYPE'),
    (1, '考试', 'CHAPTER_TYPE');

-- ===== CusSetting: settings the client downloads =====
INSERT INTO CusSetting (Name, Value) VALUES
    ('MainFormTitle', '刷题助手'),
    ('IsDisplayTitle', '1'),
    ('LogoSetting', '0'),
    ('LogoSizeWidth', '247'),
    ('HomePageUrl', 'https://example.com/exam/'),
    ('ReportTechUrl', '10000'),
    ('MultiGuessDeductPoints', '0.5'),
    ('Option_InfomationPublisherId', 'https://example.com/exam/news'),
    ('Option_SoftUsePageUrl', 'https://example.com/exam/feedback'),
    ('Opiton_DefImageAdPhotoLeft', '247'),
    ('Opiton_DefImageAdPhotoTop', '8'),
    ('Opiton_DefImageAdPhotoWidth', '396'),
    ('Opiton_DefImageAdPhotoHeight', '71'),
    ('Opiton_DefImageAdPhotoLocationType', '0'),
    ('ABOUT_LINK', 'https://example.com/exam/about'),
    ('CUSTOMER_HOMEPAGE', 'https://example.com/exam/buy'),
    ('ka_qq', '10000'),
    ('ka_wangwang', 'example-shop'),
    ('ka_bank_name', '示例银行'),
    ('ka_bank_address', '示例银行某某支行'),
    ('ka_bank_person', '示例公司'),
    ('ka_bank_account', '0000 0000 0000 0000'),
    ('fileend', 'true'),
    ('defaultscore', '100'),
    ('defaulttime', '120'),
    ('pm_exam_time', '60'),
    ('subjectpagesize', '10'),
    ('testpagesize', '10'),
    -- The mail server (MailSender): the stand-in SMTP server on this machine, see README.md.
    ('SmtpHost', 'localhost'),
    ('SmtpPort', '2525'),
    ('SmtpFrom', 'service@example.com');

-- The one server host: this machine. For the SQLite stand-in the address is the folder of examserver.db,
-- relative to the program folder (as RemoteHost in App.config); empty user = the configured one.
INSERT INTO Host (HostCode, HostName, HostAddress, DbPort, Username, DbUserPassword) VALUES
    ('local', '本机', '..\..\..\..\stubs\examserver', 0, '', '');

INSERT INTO District (DistrictName, OrderNo) VALUES
    ('北京', 1), ('上海', 2), ('广东', 3), ('江苏', 4), ('浙江', 5), ('四川', 6);

-- One announcement for every course.
INSERT INTO Message (MsgId, CourseId, MsgText, HtmlPath) VALUES (1, 0,
    'm5TWNLudhR8NAxv/cuxKoY7Zl73Oa6mgCZVI253ZovE2BE6206Bg4nl4cl/o9bMC2F7W5FH1l3nXw/LxcjXpuA74bPr78qMsMBml0Q2uIXSOS5rv/3dRvA=='  -- 欢迎使用刷题助手！本服务器中的课程和题目均为演示数据。
    , '');

-- ===== Course content =====
-- Free course 1001: two practice chapters (the second with a section) and one exam chapter.
INSERT INTO Chapter (Id, CourseId, ParentId, ChapterName, ChapterType, Chain, District, OrderNo, ExamMinutes, AllowTest, ChangeDate) VALUES
    (10011, 1001, 0, '第一章 总论', 0, ',10011,', '', 1, 0, 1, '2025-01-01 08:00:00'),
    (10012, 1001, 0, '第二章 会计要素与会计等式', 0, ',10012,', '', 2, 0, 1, '2025-01-01 08:00:00'),
    (10013, 1001, 10012, '第一节 会计等式', 0, ',10012,10013,', '', 3, 0, 1, '2025-01-01 08:00:00'),
    (10014, 1001, 0, '章节测试', 1, ',10014,', '', 4, 15, 1, '2025-01-01 08:00:00'),
-- Paid course 2001: one chapter.
    (20011, 2001, 0, '第一章 计算机基础知识', 0, ',20011,', '', 1, 0, 0, '2025-01-01 08:00:00');

INSERT INTO CourseOutline (OutlineId, CourseId, TitleNo, TitleName, PointRate, FileType, IsTry, ExamPointClassroomCode, FileContent, Content, ChangeDate) VALUES
    (1, 1001, '01', '会计的概念与职能', 0, 1, 1, '', NULL,
    '/Iga+BX4wgntjDowXoYYKUFhkYIMrUw7n4hRUT6i5BWKg+5LSugNMolgAN+gIHFR/l/fdqiC2mbGZzcYG619TGFIKTe9b/8muy2r3Ej0ZSOAT0GZOMAJEVon6yY2xxu+aJlZAfFbyd7W9Qay7CugKvWZkv/qdtxA1KAbd7JGDsa26wKyuWwVWcY73NaJSAvHDJ5IvTERZ+acemZ61XQW7E/Ikw06jT5GvWnE8393qsJ5J4qu9nJtHPRhbkYAxn6BeUEqjxkwnLI='  -- <h3>会计的概念与职能</h3><p>会计是以货币为主要计量单位，对经济活动进行核算和监督的一种经济管理工作。</p><p>会计的基本职能是核算和监督。</p>
    , '2025-01-01 08:00:00'),
    (2, 1001, '02', '会计要素', 0, 1, 0, '', NULL,
    '/Iga+BX4wgknQlb0rY5ZGH4klkZ3PDH2JMX23RYz8C5niQE56EwbLywMZ5ei1u9QNesEfay7NMKpIldxYehzpScF9anrL5m0lZdO8Kdp9y5KzWtzjzFW034U7Hd9hfDxzcva595NoH0bsLwLgSd2rEavh3fkgnQv'  -- <h3>会计要素</h3><p>会计要素包括资产、负债、所有者权益、收入、费用和利润六项。</p>
    , '2025-01-01 08:00:00'),
    (3, 1001, '0201', '会计等式', 0, 1, 0, '', NULL,
    '/Iga+BX4wgnUL51uer/PkVcowHKXjcYGyo4qBHAmrRTrpFXEKgbErXZe78tPF9qo8TEkQy3Cc/kDAJdJe3IjauG/34YXC9Ut'  -- <h3>会计等式</h3><p>资产 = 负债 + 所有者权益。</p>
    , '2025-01-01 08:00:00');

-- Questions of course 1001, one or more of every type (SubjectType 0 single choice, 1 multiple choice, 2 true/false,
-- 3 fill in, 4 short answer, 5 single character, 6 word guess). Right answers are stored the way the client
-- records answers: captions each followed by "." ("B.", "A.B.C."), "√"/"×", or the text; a short answer holds
-- the key points, comma-separated, that an answer must contain. Score 0 = the course's score for the type.
INSERT INTO Subject (SubjectId, CourseId, ChapterId, SubjectType, Title, Question, Answer, AnswerCount, Description, Score, OrderNo, IsPublic, ChangeDate) VALUES
    (100101, 1001, 10011, 0,
    'W9aE6ZKeXXgfl+jKMehn+alYa2sF0dWEt3myEJv/w9oHcAIbg0tfNw=='  -- 会计的基本职能是（　）。
    ,
    'Amkw8CSmDzKgK0/T1Hg3RPUFCQynvzBF55H8DGfHXisG/gRMi7r4tIxu/NM8GRE443/yAZFwCgXE2C0ZCAtZKC/DlyG6QNkUG9bHza1IVW4='  -- A. 核算和监督\r\nB. 预测和决策\r\nC. 计划和控制\r\nD. 分析和考核
    ,
    'LdB5uWZE7No='  -- A.
    , 4,
    'W9aE6ZKeXXgfl+jKMehn+alYa2sF0dWEcZqczE1YqVZeLq6KvknbhbG8EuaFKnNkBdtK3ib1UCARQ8F8JAxa6JjG4rzPhuJJhL42rppunw/fDPMGnenggM3OGFknVFvrts1wN5SdML0='  -- 会计的基本职能是核算和监督，其他职能都是在这两项基本职能上扩展的。
    , 0, 1, 1, '2025-01-01 08:00:00'),
    (100102, 1001, 10011, 0,
    'DQFEbCW5fTw70Mjy61AUAVNX5tTDrej9CNx15sPbDqddnhDtaNvfXUbIoRLO1VqpKvfc7vUsAnA='  -- 会计主体假设界定了会计核算的（　）。
    ,
    'u05JWrRCqqqY6siuMMOvdUzXDkMZtCTn6S2s7rAszJ/pM7RJxefpcDCUMi5TIxiHgZxTe1i8O7H+tslSd1M5KbQf3eVXhokK'  -- A. 时间范围\r\nB. 空间范围\r\nC. 计量单位\r\nD. 记账方法
    ,
    'yYnhute5oHg='  -- B.
    , 4,
    'DQFEbCW5fTxFVOlZ5rzw5aqHz4Cxq+KorUZtn9d/lGOLaywX549nNXbfKQPURU5PKkm6WZJyxlgZpjlqCzXpQGoWSqBf2QTwZHnVb9alUrn80xPdlRg37g=='  -- 会计主体界定了会计核算的空间范围；会计分期界定了时间范围。
    , 0, 2, 1, '2025-01-01 08:00:00'),
    (100103, 1001, 10011, 1,
    'VXewIdTf+zqfhO2HZoRukY6Bax6s25mpRhMc6VuI03r2Qw7ZjmEkYR394y6ysl7MxRtMIamtz3dOJ2zSJ2IPmw=='  -- 下列各项中，属于会计基本假设的有（　）。
    ,
    '9tQ2j46zrpA4qRj9fylt9i6PoRt8j5J4ZDVducvJaMwOENexPrh683mrRc/Fha59FLYxpSc4k9EnIvEQ5ou4bKJpv9sqxW2C'  -- A. 会计主体\r\nB. 持续经营\r\nC. 会计分期\r\nD. 权责发生制
    ,
    '6mxmvUIXd9c='  -- A.B.C.
    , 4,
    '/ODJ25YOcYXnI9xMXnMnXT0kIywZdu8WUT+ot4RVG80JqHXnLxEyjJcSGJSGV+fm4o5HP0dhOh7tIx6uk26c6dG2xmxIQx+Mh07w2oA7DAKHIVIJ/8ngv7g0DqkJ3pUdPweDkL9uo2ogAa8m05ocvLcLKorV+7Xy'  -- 会计基本假设包括会计主体、持续经营、会计分期和货币计量；权责发生制是会计基础。
    , 0, 3, 1, '2025-01-01 08:00:00'),
    (100104, 1001, 10011, 2,
    'DQFEbCW5fTwQ4EO7TfMC+g0k7ipj1XN5RlpAz4hCalfvVhl6aGo1/g=='  -- 会计主体一定是法律主体。
    , '',
    'sYdnJTfIn2g='  -- ×
    , 2,
    'y8VsWLR2QDhkXwc+8+z9ESeTK7Dhs/LIGXk0q5OwBlLI/jLquaEYH/BQFA4m2S8VRa+w+ZgVjYtPfpBC/BDGBcf2zPu7gvoqcztMirkMfM0='  -- 法律主体一定是会计主体，但会计主体不一定是法律主体。
    , 0, 4, 1, '2025-01-01 08:00:00'),
    (100105, 1001, 10013, 3,
    '+fa2fNoizToVQJP51/raGuC+BIslMrLGUPsgK1ZmIUP0hDmm4Ea810rW6KnJdFLyCI70Ha8IX3s='  -- 会计等式：资产 = 负债 + （　　）。
    , '',
    'vaKQ4PcvqSNiALKMG7Wa8Q=='  -- 所有者权益
    , 0,
    'mYLdmEC2tN8zllZt+SRf8a/NXJVWJN4y48Op/HKDmEkd7wr26yVOfOhGBWPlkeu4Ay31fWhCbImnfIxMzs49tFIBAMITP+w5'  -- 资产 = 负债 + 所有者权益，是最基本的会计等式。
    , 0, 1, 1, '2025-01-01 08:00:00'),
    (100106, 1001, 10012, 4,
    'Eqo1MsOJVFeRsfd6Rj7koHkjxaYr5JuT49vWtBLqpHPhIh6Q39DjEw=='  -- 简述会计要素包括哪几项。
    , '',
    'vIcx6bUo0vfNSvK2Icgu5u02ayeAxiE0DvmEwTdFVclXQsiG6Q9tICpvbauvPQ47HltljBoXu0U='  -- 资产,负债,所有者权益,收入,费用,利润
    , 0,
    '1wQVtywdsrnhWErk1ody52My3YZm5sROcMFCiG/qCbTgIHsenCljezjh6oF4thdgJNJI/hUuSjbMW4zTHij6fQe+irEaYY0aNM8C4Fs4tj8j0XUrQXxR9g=='  -- 会计要素共六项：资产、负债、所有者权益、收入、费用和利润。
    , 0, 1, 1, '2025-01-01 08:00:00'),
    (100107, 1001, 10012, 5,
    'w2HIB6UlbzsXr4MqiODUv5z9paHj6umSM1fpQtBMBBmmnNyGBK3rA0rwoG7q8S2A+Fs4W0r96jbs6t/WNS0bXdoriID6SHwsrAFhDQeUywbBDTj4ke2ZGhD8k7cl9kHTOWAQXcxP4Aw='  -- 借贷记账法的记账规则是“有借必有（　），借贷必相等”。请填一个字。
    , '',
    'rJErE6ciDmA='  -- 贷
    , 0,
    'w2HIB6UlbzsXr4MqiODUv5z9paHj6umSM1fpQtBMBBmmnNyGBK3rA0rwoG7q8S2AjudJQuq4XXBrKZ1Ou5+ln0LNfciLilVtB0wTqGYueeI='  -- 借贷记账法的记账规则是“有借必有贷，借贷必相等”。
    , 0, 2, 1, '2025-01-01 08:00:00'),
    (100108, 1001, 10012, 6,
    'OWDCVQH0B4dP+Tb4H/V+zieBNKUhAQ+rLNUcKwAF+DYGfa53AG5isTMt6/nfDcPtxvaYMS0+jtDoyPn3qvpX6g=='  -- 从下列字中选出组成“权责发生制”的字。
    ,
    '70P6pdohN3nUNukFec5k0bEWKxHX3OfB1T7HFd1glfkaCo46zs2+IMcIhOLrgf6GKLYOA2NXReo='  -- A. 权\r\nB. 责\r\nC. 收\r\nD. 发\r\nE. 生\r\nF. 付\r\nG. 制
    ,
    'Pn+bgZGJhTA07rgiy6wPlg=='  -- A.B.D.E.G.
    , 7,
    'RwhNbN4AP7yXEZm6FolJ3em1HyPbHsK6EXaXjPmonh3Qtu4knJcESMPnxZb8C1Frox9ZqAC3N/miq1h7p7bnsCIQCrIl7CkqfrGccC1p4pz2RLyEL+KYWwQIFhDNv27C9Fc63618fZIOadpvORfg4w=='  -- 权责发生制以收取款项的权利和支付款项的责任的发生为标志来确认收入和费用。
    , 0, 3, 1, '2025-01-01 08:00:00'),
    (100109, 1001, 10014, 0,
    'HMLmwRx6ZxKW18pm7wM3KsRGbMrWneMfjm8bsPokzN+ZRafxtciZGLdMRAOOZ4x5HvCTVQLT98o='  -- 企业赊购原材料一批，会引起（　）。
    ,
    'S6pXvNMS40z+m51MZHsP1zyJGJmYJIDAeJivANodsYJZJxyRRJPEGtv0NZDBTA/LlD3P9lKnWBaYhydW/9jrhDbcU/LW6KCRrjtsII1fhgGfJgP9hBMkbMQeVCnxPZjsAPkMJdZsE/POuzlARN24M0dJr2aGBulvOlwdJvviYT8='  -- A. 资产增加，负债增加\r\nB. 资产减少，负债减少\r\nC. 资产增加，负债减少\r\nD. 资产不变，负债增加
    ,
    'LdB5uWZE7No='  -- A.
    , 4,
    'ZyFBxwtd+x05q1djMUG+YrfQQg1t+7rBJ2xyaswHitf0aM2msiszFclGSAC/XJn3ibqQCq75r2xvokpG3YsxOiarRl/6g9DWEyx2z4sSuX3Nb/uzJPb7lA=='  -- 赊购原材料使原材料（资产）增加，同时应付账款（负债）增加。
    , 0, 1, 1, '2025-01-01 08:00:00'),
    (100110, 1001, 10014, 2,
    'w2HIB6UlbztdocTFiA05QfQJdMGCsbh5erHvm2FzLu+UvAM0CZGCDiGAvKE+u3IJDhJ7DpeB3/tagNI2Ovv9RZEJ22CT7DUDO/fvbZJaXRP1dIb5qz01GSfH8o9LYu8OrgNVmG+tuyw='  -- 借贷记账法下，每一笔会计分录的借方金额合计必然等于贷方金额合计。
    , '',
    'AoKdalmqnOk='  -- √
    , 2,
    '6nFg6grbL8f3x/rO04sFe8Ue2Eknt0zvpGJdgnoAkbbBgvzB73cyzijpCDjh81DyLZNW8+51bz4='  -- 这正是“借贷必相等”的记账规则。
    , 0, 2, 1, '2025-01-01 08:00:00'),
-- Paid course 2001: the first question is open to trial users (IsPublic 1), the second is not.
    (200101, 2001, 20011, 0,
    'RBioxRby38yfWOaaMD2C2Zs76ofdFZigZJyys+NwPDx8HbR+IMWWbzaKW0837tUMUwaxmaz3OC2D/2z2z2Ro0g=='  -- 世界上第一台通用电子计算机诞生于（　）年。
    ,
    'FwZ4zeT8kbBsVkpqbh43ziAYF9OnXYr1lOqUL8kK4/HpvqqgV7SRYQ=='  -- A. 1946\r\nB. 1956\r\nC. 1936\r\nD. 1966
    ,
    'LdB5uWZE7No='  -- A.
    , 4,
    '6Ub+c1axJ7Q0H3VtsNeb7za3HFFHZcEVlSkcuZoVbFf1aoJHD02Uw4hjJ5iZZNoVTZHgUP5rcE93tpFqiE4zNw=='  -- 第一台通用电子计算机 ENIAC 于 1946 年诞生。
    , 0, 1, 1, '2025-01-01 08:00:00'),
    (200102, 2001, 20011, 2,
    'rlHUsWSl+WlgeekZ5JYP0XYbSqquNY84zFPXBrijKIY='  -- 1 KB 等于 1024 字节。
    , '',
    'AoKdalmqnOk='  -- √
    , 2,
    'bCJIyOexhyUyM/yQFUNJ0fZcvPNuYFdaCODhYPQ55VB02xB4KXXc5LHf7z3WGHvw'  -- 1 KB = 2 的 10 次方字节 = 1024 字节。
    , 0, 2, 0, '2025-01-01 08:00:00');

-- Full details of the free course's questions (the paid course's questions have none on the server).
INSERT INTO TestContent (SubjectId, BestSummary) VALUES
    (100101,
    'Hwi8Cg0aQPJUXjoQ3junj4NKOp4KGMeTO+Pqx0mFb3DVXHLI318hbCzpkky0bLaeRGppXVLX0LtlAx964MX43g=='  -- 记住：核算和监督是会计的两项基本职能。
    ),
    (100102,
    'QaCj9XZO80L1/iFhkUvziyYMR0rmq7PN/5OE1u3EsLLt6uiTYPzrOg=='  -- 主体管空间，分期管时间。
    ),
    (100103,
    'niM51qG/7K01GAA1gV+WKc2DHKgJsUSFpK/UBjR9cOQOam/YR/1Y4acNKQcgX1QrGzoVyiArN6b5frH6QbWhzQ=='  -- 四大假设：主体、持续经营、分期、货币计量。
    ),
    (100104,
    'y8VsWLR2QDiAPgeaJBulnrYyCsPDvH9Fdx0tFlhJ9ynEdq1yWkbqLQ/O05dywQ38ngUKpA4aNx4='  -- 法律主体必是会计主体，反之不然。
    ),
    (100105,
    'mYLdmEC2tN8zllZt+SRf8a/NXJVWJN4y48Op/HKDmEmkXWVJw0DUOw=='  -- 资产 = 负债 + 所有者权益。
    ),
    (100106,
    'bqqzzwusCfsDHt4W0qc678cJTT7P1k8kG08rNQEIJGLqOTaMC1BYn65VuWlDLHKxvaL1wgd/YQwWeMAyc4S5VTsgD5um2FmmbPkpah9lzYI='  -- 六要素：资产、负债、所有者权益、收入、费用、利润。
    ),
    (100107,
    '9QutMSYwIA4uYl1DLgukOlHlThpE0q4mq3MEq4+tgi/42Jc8nxDB6g=='  -- 有借必有贷，借贷必相等。
    ),
    (100108,
    'RwhNbN4AP7wC+rCm+HMELLADZY073mdVRFQh0WLjNlw='  -- 权责发生制：应计制。
    ),
    (100109,
    'XJJkdsCPBtM/u+U5tE4i8e9874VmZ6mjxjp6Yi0L4Dk='  -- 资产与负债同增。
    ),
    (100110,
    'jsMQ7Rz06plIIZOrchafqugzd7DSxw/f'  -- 借贷必相等。
    );
