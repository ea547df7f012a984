-- The active and the worked ARM databases (ArmModel schema), both made from ArmTemplate.sql.
RESTORE DATABASE ArmActive FROM DISK = 'ArmTemplate.sql'
GO
RESTORE DATABASE ArmWorked FROM DISK = 'ArmTemplate.sql'
GO
