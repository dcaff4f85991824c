-- Schema of the school database: only the tables and columns that the program's SQL uses.
CREATE TABLE dbo.Facultad (
    id_dependencia nvarchar(10) NOT NULL PRIMARY KEY,
    nombre nvarchar(150) NOT NULL
);
CREATE TABLE dbo.Estatus (
    clave_estatus nvarchar(5) NOT NULL PRIMARY KEY,
    nombre nvarchar(50) NOT NULL
);
CREATE TABLE dbo.Carreras (
    clave_carrera nvarchar(10) NOT NULL PRIMARY KEY,
    clave_grado nchar(1) NOT NULL,
    nombrecorto nvarchar(50) NOT NULL
);
CREATE TABLE dbo.Materias (
    clave_materia nvarchar(10) NOT NULL PRIMARY KEY,
    clave_habitat nvarchar(10) NOT NULL,
    nombre nvarchar(150) NOT NULL
);
CREATE TABLE dbo.Alumnos (
    clave_unica nvarchar(10) NOT NULL PRIMARY KEY,
    apellido_paterno nvarchar(50) NOT NULL,
    apellido_materno nvarchar(50) NOT NULL,
    nombre nvarchar(50) NOT NULL
);
CREATE TABLE dbo.AlumnosCarreras (
    clave_unica nvarchar(10) NOT NULL,
    clave_carrera nvarchar(10) NOT NULL,
    clave_plan_estudios nvarchar(10) NOT NULL,
    clave_grado nchar(1) NOT NULL,
    generacion int NOT NULL,
    clave_estatus nvarchar(5) NOT NULL,
    activo bit NOT NULL,
    PRIMARY KEY (clave_unica, clave_carrera, clave_plan_estudios)
);
CREATE TABLE dbo.AlumnosDatosFacultad (
    clave_unica nvarchar(10) NOT NULL,
    clave_carrera nvarchar(10) NOT NULL,
    clave_plan_estudios nvarchar(10) NOT NULL,
    semestre_actual int NULL,
    materias_cursadas int NULL,
    materias_aprobadas int NULL,
    promedio decimal(4, 2) NULL,
    PRIMARY KEY (clave_unica, clave_carrera, clave_plan_estudios)
);
CREATE TABLE dbo.Kardex (
    clave_unica nvarchar(10) NOT NULL,
    cve_carrera nvarchar(10) NOT NULL,
    cve_plan_estudios nvarchar(10) NOT NULL,
    clave_materia nvarchar(10) NOT NULL,
    estado_materia nchar(1) NOT NULL
);
-- Print table of the report, filled by the TableAdapter.
CREATE TABLE dbo.Impresion_AlumnosYsusMateriasPendientes (
    indice bigint NOT NULL PRIMARY KEY,
    clave_unica nvarchar(10) NULL,
    nombre nvarchar(160) NULL,
    carrera nvarchar(50) NULL,
    generacion nvarchar(10) NULL,
    semestre_actual nvarchar(10) NULL,
    materias_cursadas nvarchar(10) NULL,
    materias_aprobadas nvarchar(10) NULL,
    estatus nvarchar(50) NULL,
    clave_habitat nvarchar(10) NULL,
    materia nvarchar(150) NULL,
    promedio nvarchar(10) NULL
);
