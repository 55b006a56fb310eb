-- First data: the one site settings row and the master administrator "admin" with password
-- "admin888" (PasswordHash = SHA1 over the salt bytes followed by the UTF-16 password, as Membership hashes).
INSERT INTO "Config" ("Domain", "Title", "Keys", "PageSize", "FileExtName", "FileSize", "IfWaterMark", "WaterMarkPicture", "Email", "EmailPassword", "SMTP", "Station")
VALUES ('127.0.0.1', 'AutoWeb', 'AutoWeb', 10, '.jpg|.gif|.png|.bmp|.flv|.mp4|.swf', 1048576, false, '/Images/WaterMark.png', 'admin@localhost', 'sink', '127.0.0.1', true);

INSERT INTO "Administrator" ("Name", "PasswordHash", "PasswordSalt", "Sex", "Email", "IfMaster", "Lock", "ErrorNum")
VALUES ('admin', 'S2yMFvEs0V5tAU4//4EOoVKfcGM=', 'QXV0b1dlYlNpdGVTYWx0MQ==', true, 'admin@localhost', true, false, 0);

-- Channel 10, the channel of the public site's home page and of its form (WebForm2.aspx), with the
-- fields that form names by id: radio 性别 (items 男 = 1, 女 = 2), drop-down 性别, int 年龄 (= 1).
INSERT INTO "Channel" ("Id", "Title", "Contents", "ChannelType", "Xuhao") VALUES (10, '在线表单', '', 0, 10);
INSERT INTO "ExtendRadio" ("Id", "Title") VALUES (1, '性别');
INSERT INTO "ExtendRadioItem" ("Id", "ExtendRadioId", "ItemName") VALUES (1, 1, '男'), (2, 1, '女');
INSERT INTO "Relation_Channel_ExtendRadio" ("ChannelId", "ExtendRadioId") VALUES (10, 1);
INSERT INTO "ExtendDrop" ("Id", "Title") VALUES (1, '性别');
INSERT INTO "ExtendDropItem" ("ExtendDropId", "ItemName") VALUES (1, '男'), (1, '女');
INSERT INTO "Relation_Channel_ExtendDrop" ("ChannelId", "ExtendDropId") VALUES (10, 1);
INSERT INTO "ExtendInt" ("Id", "Title") VALUES (1, '年龄');
INSERT INTO "Relation_Channel_ExtendInt" ("ChannelId", "ExtendIntId") VALUES (10, 1);
SELECT setval(pg_get_serial_sequence('"Channel"', 'Id'), 10), setval(pg_get_serial_sequence('"ExtendRadio"', 'Id'), 1),
       setval(pg_get_serial_sequence('"ExtendRadioItem"', 'Id'), 2), setval(pg_get_serial_sequence('"ExtendDrop"', 'Id'), 1),
       setval(pg_get_serial_sequence('"ExtendInt"', 'Id'), 1);
