-- First data: the one site settings row and the master administrator "admin" with password
-- "admin888" (PasswordHash = SHA1 over the salt bytes followed by the UTF-16 password, as Membership hashes).
INSERT INTO "Config" ("Domain", "Title", "Keys", "PageSize", "FileExtName", "FileSize", "IfWaterMark", "WaterMarkPicture", "Email", "EmailPassword", "SMTP", "Station")
VALUES ('127.0.0.1', 'AutoWeb', 'AutoWeb', 10, '.jpg|.gif|.png|.bmp|.flv|.mp4|.swf', 1048576, false, '/Images/WaterMark.png', 'admin@localhost', '', '127.0.0.1', true);

INSERT INTO "Administrator" ("Name", "PasswordHash", "PasswordSalt", "Sex", "Email", "IfMaster", "Lock", "ErrorNum")
VALUES ('admin', 'S2yMFvEs0V5tAU4//4EOoVKfcGM=', 'QXV0b1dlYlNpdGVTYWx0MQ==', true, 'admin@localhost', true, false, 0);
