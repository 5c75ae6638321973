-- The Sample4 database for SQLite: the entity tables, the views that SelectMany reads, and sample rows.
CREATE TABLE [User] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] TEXT, [Age] INTEGER);
CREATE TABLE [Group] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Title] TEXT, [ParentID] INTEGER);
CREATE TABLE [Permission] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Title] TEXT, [ParentID] INTEGER);
CREATE TABLE [UserGroup] ([UserID] INTEGER, [GroupID] INTEGER);
CREATE TABLE [PermissionOfUser] ([PermissionID] INTEGER, [UserID] INTEGER, [Desc] TEXT);
CREATE TABLE [PermissionOfGroup] ([PermissionID] INTEGER, [GroupID] INTEGER, [Desc] TEXT);

CREATE VIEW [vGroupOfUser] AS
SELECT g.[ID] AS [ID], g.[Title] AS [Title], g.[ParentID] AS [ParentID], ug.[UserID] AS [UserID]
FROM [Group] g JOIN [UserGroup] ug ON ug.[GroupID] = g.[ID];

CREATE VIEW [vUserInGroup] AS
SELECT u.[ID] AS [ID], u.[Name] AS [Name], u.[Age] AS [Age], ug.[GroupID] AS [GroupID]
FROM [User] u JOIN [UserGroup] ug ON ug.[UserID] = u.[ID];

CREATE VIEW [vPermissionOfUser] AS
SELECT p.[ID] AS [ID], p.[Title] AS [Title], p.[ParentID] AS [ParentID], pu.[UserID] AS [UserID]
FROM [Permission] p JOIN [PermissionOfUser] pu ON pu.[PermissionID] = p.[ID];

CREATE VIEW [vPermissionOfGroup] AS
SELECT p.[ID] AS [ID], p.[Title] AS [Title], p.[ParentID] AS [ParentID], pg.[GroupID] AS [GroupID]
FROM [Permission] p JOIN [PermissionOfGroup] pg ON pg.[PermissionID] = p.[ID];

INSERT INTO [User] ([ID], [Name], [Age]) VALUES (1, 'Teddy', 28), (2, 'Mary', 25);
INSERT INTO [Group] ([ID], [Title], [ParentID]) VALUES (1, 'Administrators', 0), (2, 'Editors', 1);
INSERT INTO [Permission] ([ID], [Title], [ParentID]) VALUES
    (1, 'Users', 0), (2, 'View Users', 1), (3, 'Edit Users', 1),
    (4, 'Groups', 0), (5, 'View Groups', 4), (6, 'Edit Groups', 4),
    (7, 'Articles', 0), (8, 'View Articles', 7), (9, 'Edit Articles', 7), (10, 'Publish Articles', 7);
INSERT INTO [UserGroup] ([UserID], [GroupID]) VALUES (1, 1), (1, 2), (2, 1);
INSERT INTO [PermissionOfUser] ([PermissionID], [UserID], [Desc]) VALUES (2, 1, 'granted'), (3, 1, 'granted'), (8, 2, 'granted');
INSERT INTO [PermissionOfGroup] ([PermissionID], [GroupID], [Desc]) VALUES (1, 1, 'granted'), (4, 1, 'granted'), (7, 2, 'granted');
