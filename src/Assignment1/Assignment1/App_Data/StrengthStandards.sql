-- Men's strength standards in kg (in place of the SQL Server database)
CREATE TABLE MaleBenchStandardKg (Bodyweight SMALLINT NOT NULL PRIMARY KEY, Beginner DOUBLE NOT NULL,
    Novice DOUBLE NOT NULL, Intermediate DOUBLE NOT NULL, Advanced DOUBLE NOT NULL, Elite DOUBLE NOT NULL);
CREATE TABLE MaleSquatStandardKg LIKE MaleBenchStandardKg;
CREATE TABLE MaleDeadliftStandardKg LIKE MaleBenchStandardKg;

INSERT INTO MaleBenchStandardKg VALUES
    (60, 40, 55, 72.5, 95, 120), (75, 50, 67.5, 87.5, 112.5, 140),
    (90, 57.5, 77.5, 100, 127.5, 157.5), (110, 65, 85, 110, 140, 172.5);
INSERT INTO MaleSquatStandardKg VALUES
    (60, 52.5, 75, 97.5, 127.5, 160), (75, 65, 90, 117.5, 150, 187.5),
    (90, 75, 102.5, 132.5, 170, 210), (110, 82.5, 112.5, 145, 185, 227.5);
INSERT INTO MaleDeadliftStandardKg VALUES
    (60, 65, 90, 117.5, 150, 187.5), (75, 77.5, 107.5, 137.5, 175, 215),
    (90, 87.5, 120, 155, 195, 240), (110, 97.5, 132.5, 170, 212.5, 257.5);
