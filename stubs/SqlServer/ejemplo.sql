-- Sample rows to try the program with the SQL Server stand-in.
INSERT INTO dbo.Facultad VALUES ('24', 'FACULTAD DE INGENIERIA');
INSERT INTO dbo.Estatus VALUES ('1', 'Inscrito'), ('2', 'Baja temporal'), ('3', 'Egresado');
INSERT INTO dbo.Carreras VALUES
    ('IC', 'L', 'Ing. Civil'), ('IS', 'L', 'Ing. en Sistemas'), ('IM', 'L', 'Ing. Mecanica'),
    ('EIS', 'E', 'Especialidad en Software'), ('MIE', 'M', 'Maestria en Ing. Electrica'), ('DCC', 'D', 'Doctorado en Computacion');
INSERT INTO dbo.Materias VALUES
    ('M01', 'CAL1', 'Calculo I'), ('M02', 'FIS1', 'Fisica I'), ('M03', 'PRG1', 'Programacion I'),
    ('M04', 'QUI1', 'Quimica'), ('M05', 'EST1', 'Estatica'), ('M06', 'SEN1', 'Senales y Sistemas'),
    ('M07', 'ALG1', 'Algoritmos Avanzados');
INSERT INTO dbo.Alumnos VALUES
    ('A001', 'Lopez', 'Garcia', 'Ana'), ('A002', 'Perez', 'Ruiz', 'Luis'),
    ('A003', 'Diaz', 'Mora', 'Eva'), ('A004', 'Soto', 'Vega', 'Juan'),
    ('A005', 'Cruz', 'Leon', 'Rosa'), ('A006', 'Rios', 'Paz', 'Mario'), ('A007', 'Vela', 'Ortiz', 'Sara');
INSERT INTO dbo.AlumnosCarreras VALUES
    ('A001', 'IC', '2015', 'L', 2021, '1', 1), ('A002', 'IC', '2015', 'L', 2022, '1', 1),
    ('A003', 'IS', '2018', 'L', 2023, '1', 1), ('A004', 'IS', '2018', 'L', 2022, '2', 1),
    ('A005', 'MIE', '2020', 'M', 2023, '1', 1), ('A006', 'DCC', '2019', 'D', 2020, '1', 1),
    ('A007', 'EIS', '2017', 'E', 2019, '1', 1);
INSERT INTO dbo.AlumnosDatosFacultad VALUES
    ('A001', 'IC', '2015', 7, 40, 37, 8.1), ('A002', 'IC', '2015', 5, 28, 28, 9.2),
    ('A003', 'IS', '2018', 3, 16, 14, 7.5), ('A004', 'IS', '2018', 5, 25, 22, 7.9),
    ('A005', 'MIE', '2020', 2, 6, 5, 8.8), ('A006', 'DCC', '2019', 6, 10, 10, 9.5),
    ('A007', 'EIS', '2017', 2, 8, 7, 8.0);
INSERT INTO dbo.Kardex VALUES
    ('A001', 'IC', '2015', 'M01', 'R'), ('A001', 'IC', '2015', 'M01', 'A'),
    ('A001', 'IC', '2015', 'M02', 'R'), ('A001', 'IC', '2015', 'M05', 'R'),
    ('A001', 'IC', '2015', 'M05', 'R'), ('A002', 'IC', '2015', 'M01', 'A'),
    ('A003', 'IS', '2018', 'M03', 'R'), ('A003', 'IS', '2018', 'M04', 'R'),
    ('A004', 'IS', '2018', 'M03', 'R'), ('A005', 'MIE', '2020', 'M06', 'R'),
    ('A006', 'DCC', '2019', 'M07', 'A'), ('A007', 'EIS', '2017', 'M03', 'R');
