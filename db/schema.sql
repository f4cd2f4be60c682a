/* FitnessManager database. Columns stand in the order that the program's positional inserts
   and readers use; an id inserted as null is filled by the table's before-insert trigger. */
SET SQL DIALECT 3;

CREATE TABLE clanovi (
  id VARCHAR(20) NOT NULL PRIMARY KEY,
  jmbg VARCHAR(13) DEFAULT '',
  prezime VARCHAR(50) DEFAULT '',
  ime VARCHAR(50) DEFAULT '',
  datumrodjenja DATE,
  mestoid VARCHAR(10) DEFAULT '',
  ulica VARCHAR(80) DEFAULT '',
  broj VARCHAR(10) DEFAULT '',
  telefon VARCHAR(30) DEFAULT '',
  grupaid INTEGER DEFAULT 0,
  slika VARCHAR(200) DEFAULT '',
  uplataid INTEGER DEFAULT 0,
  pol VARCHAR(1) DEFAULT '',
  zelitrenera VARCHAR(1) DEFAULT ''
);

CREATE TABLE uplate (
  id INTEGER NOT NULL PRIMARY KEY,
  datumod DATE,
  datumdo DATE,
  korisnikid VARCHAR(20),
  grupaid INTEGER DEFAULT 0,
  varijanta VARCHAR(20) DEFAULT '',
  programid INTEGER,
  vremenskajedinica VARCHAR(10) DEFAULT '',
  vreme INTEGER DEFAULT 0,
  brojtreninga INTEGER DEFAULT 0,
  brojdolazaka INTEGER DEFAULT 0,
  datumuplate DATE,
  iznos DECIMAL(12,2) DEFAULT 0,
  status VARCHAR(1) DEFAULT '',
  stanjeuplate VARCHAR(1) DEFAULT '',
  storno VARCHAR(1) DEFAULT '',
  tipgrupe VARCHAR(1) DEFAULT '',
  brojfakture INTEGER DEFAULT 0
);

CREATE TABLE dolasci (
  id INTEGER NOT NULL PRIMARY KEY,
  korisnikid VARCHAR(20),
  uplataid INTEGER,
  datum DATE,
  vremedolaska VARCHAR(10) DEFAULT '',
  vremeodlaska VARCHAR(10) DEFAULT ''
);

CREATE TABLE programi (
  id INTEGER NOT NULL PRIMARY KEY,
  naziv VARCHAR(50),
  opis VARCHAR(200) DEFAULT '',
  kategorija VARCHAR(50) DEFAULT '',
  brojmeseci INTEGER DEFAULT 1,
  brojtreninga INTEGER DEFAULT 0,
  cena DECIMAL(12,2) DEFAULT 0
);

CREATE TABLE mesta (
  id VARCHAR(10) NOT NULL PRIMARY KEY,
  naziv VARCHAR(50)
);

CREATE TABLE grupe (
  id INTEGER NOT NULL PRIMARY KEY,
  naziv VARCHAR(50),
  opis VARCHAR(200) DEFAULT '',
  procenat DECIMAL(5,2) DEFAULT 100,
  tipplacanja VARCHAR(1) DEFAULT 'U'
);

CREATE TABLE operateri (
  userid VARCHAR(30) NOT NULL PRIMARY KEY,
  pwd VARCHAR(30),
  osobljeid VARCHAR(10) DEFAULT '0',
  grupa VARCHAR(1)
);

CREATE TABLE osoblje (
  id VARCHAR(10) NOT NULL PRIMARY KEY,
  ime VARCHAR(80),
  grupazaposleniid INTEGER,
  aktivan VARCHAR(1) DEFAULT 'D'
);

CREATE TABLE grupezaposlenih (
  id INTEGER NOT NULL PRIMARY KEY,
  naziv VARCHAR(50),
  cenasata DECIMAL(12,2) DEFAULT 0
);

CREATE TABLE evidencijarada (
  id INTEGER NOT NULL PRIMARY KEY,
  datum DATE,
  userid VARCHAR(10),
  vremeod VARCHAR(5),
  vremedo VARCHAR(5),
  minuti INTEGER DEFAULT 0,
  grupazaposleniid INTEGER DEFAULT 0
);

CREATE TABLE obracuni (
  id INTEGER NOT NULL PRIMARY KEY,
  datumod DATE,
  datumdo DATE
);

CREATE TABLE specifikacije (
  id INTEGER NOT NULL PRIMARY KEY,
  datumod DATE,
  datumdo DATE,
  grupaid INTEGER
);

CREATE TABLE parametri (
  parameter_name VARCHAR(50) NOT NULL PRIMARY KEY,
  parameter_value VARCHAR(200)
);

CREATE TABLE brojac (
  memberid INTEGER DEFAULT 0
);

CREATE GENERATOR gen_uplate;
CREATE GENERATOR gen_dolasci;
CREATE GENERATOR gen_programi;
CREATE GENERATOR gen_mesta;
CREATE GENERATOR gen_grupe;
CREATE GENERATOR gen_osoblje;
CREATE GENERATOR gen_grupezaposlenih;
CREATE GENERATOR gen_evidencijarada;
CREATE GENERATOR gen_obracuni;
CREATE GENERATOR gen_specifikacije;

SET TERM ^ ;
CREATE TRIGGER uplate_bi FOR uplate BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_uplate, 1); END^
CREATE TRIGGER dolasci_bi FOR dolasci BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_dolasci, 1); END^
CREATE TRIGGER programi_bi FOR programi BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_programi, 1); END^
CREATE TRIGGER mesta_bi FOR mesta BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_mesta, 1); END^
CREATE TRIGGER grupe_bi FOR grupe BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_grupe, 1); END^
CREATE TRIGGER osoblje_bi FOR osoblje BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_osoblje, 1); END^
CREATE TRIGGER grupezaposlenih_bi FOR grupezaposlenih BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_grupezaposlenih, 1); END^
CREATE TRIGGER evidencijarada_bi FOR evidencijarada BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_evidencijarada, 1); END^
CREATE TRIGGER obracuni_bi FOR obracuni BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_obracuni, 1); END^
CREATE TRIGGER specifikacije_bi FOR specifikacije BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_specifikacije, 1); END^
SET TERM ; ^

INSERT INTO operateri VALUES ('admin', 'admin', '0', 'A');
INSERT INTO brojac VALUES (0);
COMMIT;
