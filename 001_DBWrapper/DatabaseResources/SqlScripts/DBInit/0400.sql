-- Bestia database, version 400: the tables, views, functions and procedures the program uses,
-- and the rows a new database needs (dictionaries, access-control domains and verbs, the
-- administrators' role and the first administrator account sysadmin, password policy, screens
-- of the domain classes). Run by DbUpdater on a new database; batches end at lines holding GO.

CREATE TABLE [dbo].[ad_BitowaCechaRealizacja] (
	[bcr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bcr_Obiekt] uniqueidentifier NULL,
	[bcr_mslo_ID] uniqueidentifier NULL,
	[bcr_Cecha_slo_ID] uniqueidentifier NULL,
	[bcr_User_ID] uniqueidentifier NULL,
	[bcr_DataUstawienia] datetime NULL,
	[bcr_Uwaga] nvarchar(max) NULL,
	[bcr_Uzytkownik] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[ad_Blokada] (
	[blk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[blk_DataUstawienia] datetime NULL,
	[blk_BlokadaLogowania] bit NULL DEFAULT 0,
	[blk_dok_ID] uniqueidentifier NULL,
	[blk_zal_ID] uniqueidentifier NULL,
	[blk_usr_ID] uniqueidentifier NULL,
	[blk_spr_ID] uniqueidentifier NULL,
	[blk_pl_zalaczniki] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_CechaDefinicja] (
	[ced_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ced_Nazwa] nvarchar(255) NULL,
	[ced_Kod] nvarchar(255) NULL,
	[ced_Typ_slo_ID] uniqueidentifier NULL,
	[ced_rok_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_CechaJst] (
	[cjst_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[cjst_dce_ID] uniqueidentifier NULL,
	[cjst_jst_ID] uniqueidentifier NULL,
	[cjst_jst_ConstID] uniqueidentifier NULL,
	[cjst_Wartosc] nvarchar(max) NULL,
	[cjst_WartoscNumeryczna] money NULL,
	[cjst_DataOd] datetime NULL,
	[cjst_DataDo] datetime NULL,
	[cjst_StanData] datetime NULL
)
GO

CREATE TABLE [dbo].[ad_DanaKontrolna] (
	[dk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[dk_Typ_slo_ID] uniqueidentifier NULL,
	[dk_PodstawaPrawna] nvarchar(max) NULL,
	[dk_Rok] int NULL,
	[dk_Kwartal] int NULL,
	[dk_Status_slo_ID] uniqueidentifier NULL,
	[dk_PoziomSystemu_slo_ID] uniqueidentifier NULL,
	[dk_Data] datetime NULL
)
GO

CREATE TABLE [dbo].[ad_DanaKontrolnaPozycja] (
	[dkp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[dkp_dk_ID] uniqueidentifier NULL,
	[dkp_jst_ID] uniqueidentifier NULL,
	[dkp_jst_ConstID] uniqueidentifier NULL,
	[dkp_dz_ID] uniqueidentifier NULL,
	[dkp_Dzial] nvarchar(255) NULL,
	[dkp_roz_ID] uniqueidentifier NULL,
	[dkp_Rozdzial] nvarchar(255) NULL,
	[dkp_par_ID] uniqueidentifier NULL,
	[dkp_Paragraf] nvarchar(255) NULL,
	[dkp_fp_ID] uniqueidentifier NULL,
	[dkp_FinPar] nvarchar(255) NULL,
	[dkp_Plan] money NULL,
	[dkp_Wykonanie] money NULL,
	[dkp_Zwrot] nvarchar(255) NULL,
	[dkp_PodstawaPrawna] nvarchar(max) NULL,
	[dkp_Potracenia] money NULL,
	[dkp_DochodyPrzekazane] money NULL,
	[dkp_ZaleglosciNetto] money NULL,
	[dkp_Nadplaty] money NULL,
	[dkp_UrzadSkarbowy] nvarchar(255) NULL,
	[dkp_Naleznosci] money NULL,
	[dkp_NaleznosciPozostale] money NULL,
	[dkp_Dysponent_jst_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Dzial] (
	[dz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[dz_Symbol] nvarchar(255) NULL,
	[dz_Tekst] nvarchar(255) NULL,
	[dz_Uwagi] nvarchar(max) NULL,
	[dz_Wersja] int NULL,
	[dz_DataOd] datetime NULL,
	[dz_DataDo] datetime NULL,
	[dz_rozp_ID] uniqueidentifier NULL,
	[dz_Atrybut] bigint NULL,
	[dz_WystepujeWTypieJednostki] bigint NULL,
	[dz_ConstID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_EventLog] (
	[log_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[log_UserID] uniqueidentifier NULL,
	[log_Domain] nvarchar(255) NULL,
	[log_Type] nvarchar(255) NULL,
	[log_Text] nvarchar(255) NULL,
	[log_Date] datetime NULL DEFAULT GETDATE()
)
GO

CREATE TABLE [dbo].[ad_FinansowanieParagrafu] (
	[fp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[fp_ConstID] uniqueidentifier NULL,
	[fp_Symbol] nvarchar(255) NULL,
	[fp_Tekst] nvarchar(255) NULL,
	[fp_Uwagi] nvarchar(max) NULL,
	[fp_Wersja] int NULL,
	[fp_DataOd] datetime NULL,
	[fp_DataDo] datetime NULL,
	[fp_Atrybut] bigint NULL,
	[fp_Rozp_ID] uniqueidentifier NULL,
	[fp_Typ_slo_ID] uniqueidentifier NULL,
	[fp_WystepujeWTypieJednostki] bigint NULL,
	[fb_WartoscBitowa] bigint NULL
)
GO

CREATE TABLE [dbo].[ad_GpPar] (
	[gpp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[gpp_par_ID] uniqueidentifier NULL,
	[gpp_gp_ID] uniqueidentifier NULL,
	[gpp_Atrybut4P] bigint NULL
)
GO

CREATE TABLE [dbo].[ad_Grupa] (
	[grp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[grp_Nazwa] nvarchar(255) NULL,
	[grp_gjd_ID] uniqueidentifier NULL,
	[grp_Warunek] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_GrupaJst] (
	[gjst_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[gjst_jst_ID] uniqueidentifier NULL,
	[gjst_jst_ConstID] uniqueidentifier NULL,
	[gjst_grp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_GrupaParagrafow] (
	[gp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[gp_ConstID] uniqueidentifier NULL,
	[gp_rozp_ID] uniqueidentifier NULL,
	[gp_Symbol] nvarchar(255) NULL,
	[gp_Tekst] nvarchar(255) NULL,
	[gp_RodzajGrupy_slo_ID] uniqueidentifier NULL,
	[gp_TypGrupy_slo_ID] uniqueidentifier NULL,
	[gp_Uwagi] nvarchar(max) NULL,
	[gp_Wersja] int NULL,
	[gp_DataOd] datetime NULL,
	[gp_DataDo] datetime NULL,
	[gp_Atrybut] bigint NULL,
	[gp_jst_ID] uniqueidentifier NULL,
	[gp_jst_ConstID] uniqueidentifier NULL,
	[gp_WystepujeWTypieJednostki] bigint NULL,
	[gp_gp_ID] uniqueidentifier NULL,
	[gp_gpd_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_GrupowanieJstDefinicja] (
	[gjd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[gjd_Nazwa] nvarchar(255) NULL,
	[gjd_Typ_slo_ID] uniqueidentifier NULL,
	[gjd_Atrybut] bigint NULL,
	[gjd_Parent] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_GrupowanieParagrafDefinicja] (
	[gpd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[gpd_Nazwa] nvarchar(255) NULL,
	[gpd_DataOd] datetime NULL,
	[gpd_DataDo] datetime NULL,
	[gpd_Typ_slo_ID] uniqueidentifier NULL,
	[gpd_jst_ID] uniqueidentifier NULL,
	[gpd_jst_ConstID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Jednostka] (
	[jst_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[jst_Nazwa] nvarchar(255) NULL,
	[jst_NazwaSkr] nvarchar(255) NULL,
	[jst_PK] nvarchar(255) NULL,
	[jst_GK] nvarchar(255) NULL,
	[jst_GT] nvarchar(255) NULL,
	[jst_PT] nvarchar(255) NULL,
	[jst_Typ_slo_ID] uniqueidentifier NULL,
	[jst_Podtyp_slo_ID] uniqueidentifier NULL,
	[jst_KodGUS] nvarchar(255) NULL,
	[jst_KodMSWiA] nvarchar(255) NULL,
	[jst_Regon] nvarchar(255) NULL,
	[jst_RegonUrzedu] nvarchar(255) NULL,
	[jst_NIP] nvarchar(255) NULL,
	[jst_Wersja] int NULL,
	[jst_DataOd] datetime NULL,
	[jst_DataDo] datetime NULL,
	[jst_DataLikwidacji] datetime NULL,
	[jst_Atrybut] bigint NULL,
	[jst_AdrNazwa] nvarchar(255) NULL,
	[jst_AdrNazwaOdbiorca] nvarchar(255) NULL,
	[jst_AdrMiejscowosc] nvarchar(255) NULL,
	[jst_AdrKodPocztowy] nvarchar(255) NULL,
	[jst_AdrUlica] nvarchar(255) NULL,
	[jst_AdrNazwaUrzedu] nvarchar(255) NULL,
	[jst_AdrMiejscowoscUrzedu] nvarchar(255) NULL,
	[jst_AdrKodPocztowyUrzedu] nvarchar(255) NULL,
	[jst_AdrUlicaUrzedu] nvarchar(255) NULL,
	[jst_AdrTelefon] nvarchar(255) NULL,
	[jst_AdrFax] nvarchar(255) NULL,
	[jst_AdrEmail] nvarchar(255) NULL,
	[jst_OsobaKontaktowa] nvarchar(255) NULL,
	[jst_TelefonDoKontaktu] nvarchar(255) NULL,
	[jst_PrzewRady] nvarchar(255) NULL,
	[jst_PrzewZarzadu] nvarchar(255) NULL,
	[jst_Skarbnik] nvarchar(255) NULL,
	[jst_Kierownik] nvarchar(255) NULL,
	[jst_NumerRachunku] nvarchar(255) NULL,
	[jst_StareID] int NULL,
	[jst_dz_ID] uniqueidentifier NULL,
	[jst_roz_ID] uniqueidentifier NULL,
	[jst_TypOdbiorcy_slo_ID] uniqueidentifier NULL,
	[jst_Bank] nvarchar(255) NULL,
	[jst_NazwaRachunku] nvarchar(255) NULL,
	[jst_CzescBudzetowa] nvarchar(255) NULL,
	[jst_Aktywna] bit NULL DEFAULT 0,
	[jst_PodlegaLikwidacji] bit NULL DEFAULT 0,
	[jst_ZamknietaSystemowo] bit NULL DEFAULT 0,
	[jst_ConstID] uniqueidentifier NULL,
	[jst_WK] nvarchar(255) NULL,
	[jst_PoprzedniaWersja_jst_ID] uniqueidentifier NULL,
	[jst_JednostkaNadrzedna_jst_ID] uniqueidentifier NULL,
	[jst_OrganWykonawczy_slo_ID] uniqueidentifier NULL,
	[jst_API_Regon] bit NULL DEFAULT 0,
	[jst_WojewodztwoNazwa] nvarchar(255) NULL,
	[jst_PowiatNazwa] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_JednostkaDodatkoweOsoby] (
	[jstk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[jstk_Jednostka_jst_ConstID] uniqueidentifier NULL,
	[jstk_Email] nvarchar(255) NULL,
	[jstk_DomyslnyOdbiorcaSubwencji] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[ad_JednostkaOdbiorca] (
	[jo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[jo_Jednostka_jst_ConstID] uniqueidentifier NULL,
	[jo_Odbiorca_jst_ConstID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_JednostkaRegon] (
	[jor_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[jor_Regon] nvarchar(255) NULL,
	[jor_DataAktualizacji] datetime NULL,
	[jor_Nip] nvarchar(255) NULL,
	[jor_StatusNip] nvarchar(255) NULL,
	[jor_Nazwa] nvarchar(255) NULL,
	[jor_NazwaSkrocona] nvarchar(255) NULL,
	[jor_NumerWRejestrzeEwidencji] nvarchar(255) NULL,
	[jor_KrajSymbol] nvarchar(255) NULL,
	[jor_WojewodztwoSymbol] nvarchar(255) NULL,
	[jor_PowiatSymbol] nvarchar(255) NULL,
	[jor_GminaSymbol] nvarchar(255) NULL,
	[jor_KodPocztowy] nvarchar(255) NULL,
	[jor_MiejscowoscPocztySymbol] nvarchar(255) NULL,
	[jor_MiejscowoscSymbol] nvarchar(255) NULL,
	[jor_UlicaSymbol] nvarchar(255) NULL,
	[jor_NumerNieruchomosci] nvarchar(255) NULL,
	[jor_NumerLokalu] nvarchar(255) NULL,
	[jor_NietypoweMiejsceLokalizacji] nvarchar(255) NULL,
	[jor_NumerTelefonu] nvarchar(255) NULL,
	[jor_NumerWewnetrznyTelefonu] nvarchar(255) NULL,
	[jor_NumerFaksu] nvarchar(255) NULL,
	[jor_AdresEmail] nvarchar(255) NULL,
	[jor_AdresStronyInternetowej] nvarchar(255) NULL,
	[jor_Kraj] nvarchar(255) NULL,
	[jor_Wojewodztwo] nvarchar(255) NULL,
	[jor_Powiat] nvarchar(255) NULL,
	[jor_Gmina] nvarchar(255) NULL,
	[jor_Miejscowosc] nvarchar(255) NULL,
	[jor_MiejscowoscPoczty] nvarchar(255) NULL,
	[jor_Ulica] nvarchar(255) NULL,
	[jor_PodstawowaFormaPrawnaSymbol] nvarchar(255) NULL,
	[jor_SzczegolnaFormaPrawnaSymbol] nvarchar(255) NULL,
	[jor_FormaFinansowaniaSymbol] nvarchar(255) NULL,
	[jor_FormaWlasnosciSymbol] nvarchar(255) NULL,
	[jor_OrganZalozycielskiSymbol] nvarchar(255) NULL,
	[jor_OrganRejestrowySymbol] nvarchar(255) NULL,
	[jor_RodzajRejestruEwidencjiSymbol] nvarchar(255) NULL,
	[jor_PodstawowaFormaPrawna] nvarchar(255) NULL,
	[jor_SzczegolnaFormaPrawna] nvarchar(255) NULL,
	[jor_FormaFinansowania] nvarchar(255) NULL,
	[jor_FormaWlasnosci] nvarchar(255) NULL,
	[jor_OrganZalozycielski] nvarchar(255) NULL,
	[jor_OrganRejestrowy] nvarchar(255) NULL,
	[jor_RodzajRejestruEwidencji] nvarchar(255) NULL,
	[jor_Pochodzenie] nvarchar(255) NULL,
	[jor_CzyZnaleziono] bit NULL DEFAULT 0,
	[jor_KodGUS] nvarchar(255) NULL,
	[jor_KodMSWiA] nvarchar(255) NULL,
	[jor_NazwaWgBestii] nvarchar(255) NULL,
	[jor_DataWpisuDoRejestruEwidencji] datetime NULL,
	[jor_DataPowstania] datetime NULL,
	[jor_DataRozpoczeciaDzialalnosci] datetime NULL,
	[jor_DataWpisuDoRegon] datetime NULL,
	[jor_DataZawieszeniaDzialalnosci] datetime NULL,
	[jor_DataWznowieniaDzialalnosci] datetime NULL,
	[jor_DataZaistnieniaZmiany] datetime NULL,
	[jor_DataZakonczeniaDzialalnosci] datetime NULL,
	[jor_DataSkresleniaZRegon] datetime NULL,
	[jor_DataOrzeczeniaOUpadlosci] datetime NULL,
	[jor_DataZakonczeniaPostepowaniaUpadlosciowego] datetime NULL,
	[jor_LiczbaJednLokalnych] int NULL
)
GO

CREATE TABLE [dbo].[ad_JstZw] (
	[jzw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[jzw_Jednostka_jst_ID] uniqueidentifier NULL,
	[jzw_Zwiazek_jst_ID] uniqueidentifier NULL,
	[jzw_Udzial] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_Kategoria] (
	[kat_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kat_Nazwa] nvarchar(255) NULL,
	[kat_Symbol] nvarchar(255) NULL,
	[kat_Wyliczenie] bit NOT NULL DEFAULT 0,
	[kat_DataOd] datetime NULL,
	[kat_DataDo] datetime NULL,
	[kat_DataOstAktualizacji] datetime NULL,
	[kat_Grupa] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_KategoriaPozycja] (
	[kap_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kap_kat_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_KategorieEksportStatistica] (
	[kes_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kes_Nazwa] nvarchar(255) NULL,
	[kes_ZapytanieSQL] nvarchar(255) NULL,
	[kes_KolumnyStan] nvarchar(255) NULL,
	[kes_SzablonID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_KlasyfikacjaWydatkowStrukturalnych] (
	[kws_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kws_Symbol] nvarchar(255) NULL,
	[kws_Tekst] nvarchar(255) NULL,
	[kws_Uwaga] nvarchar(max) NULL,
	[kws_DataOd] datetime NULL,
	[kws_DataDo] datetime NULL,
	[kws_Atrybut] bigint NULL,
	[kws_rozp_ID] uniqueidentifier NULL,
	[kws_Poziom] int NULL
)
GO

CREATE TABLE [dbo].[ad_KombinacjaKlasyfikacji] (
	[kk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kk_Nazwa] nvarchar(255) NULL,
	[kk_RodzajKlasyfikacji_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_KombinacjaKlasyfikacjiPozycja] (
	[kkp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kkp_kk_ID] uniqueidentifier NULL,
	[kkp_Dzial] nvarchar(255) NULL,
	[kkp_Rozdzial] nvarchar(255) NULL,
	[kkp_Paragraf] nvarchar(255) NULL,
	[kkp_Finansowanie] nvarchar(255) NULL,
	[kkp_Grupa] nvarchar(255) NULL,
	[kkp_Atrybut] bigint NULL,
	[kkp_DataOd] datetime NULL,
	[kkp_DataDo] datetime NULL
)
GO

CREATE TABLE [dbo].[ad_MetaSlownik] (
	[mslo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[mslo_Nazwa] nvarchar(255) NULL,
	[mslo_TypSlownika_slo_ID] uniqueidentifier NULL,
	[mslo_Kod] nvarchar(255) NULL,
	[mslo_Tabela] nvarchar(255) NULL,
	[mslo_Atrybut2_mslo_ID] uniqueidentifier NULL,
	[mslo_OpisAtrybutu] nvarchar(255) NULL,
	[mslo_OpisAtrybutu2] nvarchar(255) NULL,
	[mslo_OpisTagu] nvarchar(max) NULL,
	[mslo_UsuwanieDozwolone] bit NULL DEFAULT 0,
	[mslo_EdycjaDozwolona] bit NULL DEFAULT 0,
	[mslo_DostepnyJakoAtrybutowy] bit NULL DEFAULT 0,
	[mslo_SlownikStatusowy] bit NULL DEFAULT 0,
	[mslo_Atrybut_mslo_ID] uniqueidentifier NULL,
	[mslo_DodawanieDozwolone] bit NULL DEFAULT 1,
	[mslo_Atrybut] bigint NULL
)
GO

CREATE TABLE [dbo].[ad_OkresyRachunku] (
	[or_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[or_jst_ConstID] uniqueidentifier NULL,
	[or_RokOd] int NULL,
	[or_OkresOd_slo_ID] uniqueidentifier NULL,
	[or_RokDo] int NULL,
	[or_OkresDo_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Paczka] (
	[pa_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pa_Symbol] nvarchar(255) NULL,
	[pa_Nazwa] nvarchar(255) NULL,
	[pa_OdbiorcaTyp] bigint NULL,
	[pa_TypOkresu_slo_ID] uniqueidentifier NULL,
	[pa_DataOd] datetime NULL,
	[pa_DataDo] datetime NULL,
	[pa_Atrybut] bigint NULL,
	[pa_ZawieraSprawozdaniaJednostkowe] bit NULL,
	[pa_WartoscBitowa] bigint NULL,
	[pa_Kolejnosc] int NULL,
	[pa_ZawieraSprawozdaniaJOP] bit NULL
)
GO

CREATE TABLE [dbo].[ad_PaczkaWykonawcy] (
	[paw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[paw_DataWyslania] datetime NULL,
	[paw_DataPrzetworzenia] datetime NULL,
	[paw_Opis] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[ad_Paragraf] (
	[par_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[par_Atrybut] bigint NULL,
	[par_ConstID] uniqueidentifier NULL,
	[par_DataDo] datetime NULL,
	[par_DataOd] datetime NULL,
	[par_Kategoria] bigint NULL,
	[par_Symbol] nvarchar(255) NULL,
	[par_Tekst] nvarchar(255) NULL,
	[par_Typ_slo_ID] uniqueidentifier NULL,
	[par_Uwagi] nvarchar(max) NULL,
	[par_Wersja] int NULL,
	[par_WystepujeWTypieJednostki] bigint NULL,
	[par_rozp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Pisma] (
	[pis_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pis_rej_ID] uniqueidentifier NULL,
	[pis_Dane] nvarchar(max) NULL,
	[pis_Nazwa] nvarchar(255) NULL,
	[pis_Podpisany] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_PismoPodpis] (
	[ppod_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ppod_pis_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_PodpisXades] (
	[pxs_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pxs_Data] varbinary(max) NULL,
	[pxs_Sprawozdanie_spr_ID] uniqueidentifier NULL,
	[pxs_Plan_pl_ID] uniqueidentifier NULL,
	[pxs_SubjectShort] nvarchar(255) NULL,
	[pxs_ExpiryDate] datetime NULL,
	[pxs_Valid] bit NULL DEFAULT 0,
	[pxs_Role_slo_ID] uniqueidentifier NULL,
	[pxs_Qualified] bit NULL DEFAULT 0,
	[pxs_SignDate] datetime NULL,
	[pxs_Rejection] bit NULL DEFAULT 0,
	[pxs_VerificationData] datetime NULL
)
GO

CREATE TABLE [dbo].[ad_PolitykaHasel] (
	[ph_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ph_Domyslna] nvarchar(255) NULL,
	[ph_Wymuszaj] bit NULL DEFAULT 0,
	[ph_CzyGrupaHistorii] bit NULL DEFAULT 0,
	[ph_DlugoscHistorii] int NULL,
	[ph_MaksLiczbaDniWaznosc] int NULL,
	[ph_MinLiczbaDniWaznosc] int NULL,
	[ph_MinDlugosc] int NULL,
	[ph_Zlozonosc] bigint NULL,
	[ph_CzyGrupaBlokady] bit NULL DEFAULT 0,
	[ph_ProgBlokadyKonta] int NULL,
	[ph_BlokadaCzasowa] bit NULL DEFAULT 0,
	[ph_LiczbaMinutBlokadyKonta] int NULL,
	[ph_CzyGrupaZlozonosci] bit NULL DEFAULT 0,
	[ph_LiczbaMinutOpoznNieudLogowan] int NULL,
	[ph_CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem] bit NULL DEFAULT 0,
	[ph_LiczbaDniOstrzPrzedWygasnieciem] int NULL,
	[ph_BlokujTozsamoscLoginuiIHasla] bit NULL DEFAULT 0,
	[ph_BlokujZawieranieHaslaWLoginie] bit NULL DEFAULT 0,
	[ph_Typ] int NULL
)
GO

CREATE TABLE [dbo].[ad_Przetwarzanie] (
	[prz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[prz_stacja] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_RegulaKontrolna] (
	[rk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rk_Algorytm] nvarchar(max) NULL,
	[rk_Atrybut] bigint NULL,
	[rk_AtrybutWykonujDlaTypowJednostek] bigint NULL,
	[rk_DataDo] datetime NULL,
	[rk_DataOd] datetime NULL,
	[rk_Kategoria_slo_ID] uniqueidentifier NULL,
	[rk_Nazwa] nvarchar(255) NULL,
	[rk_PodstawaPrawna] nvarchar(max) NULL,
	[rk_Status_slo_ID] uniqueidentifier NULL,
	[rk_TypDokumentu_slo_ID] uniqueidentifier NULL,
	[rk_TypWyniku_Slo_ID] uniqueidentifier NULL,
	[rk_Wersja] int NULL
)
GO

CREATE TABLE [dbo].[ad_RejestrPism] (
	[rej_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rej_DataOtrzymania] datetime NULL,
	[rej_NazwaPaczki] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_Rozdzial] (
	[roz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[roz_Atrybut] bigint NULL,
	[roz_ConstID] uniqueidentifier NULL,
	[roz_DataDo] datetime NULL,
	[roz_DataOd] datetime NULL,
	[roz_Symbol] nvarchar(255) NULL,
	[roz_SymbolDzialu] nvarchar(255) NULL,
	[roz_Tekst] nvarchar(255) NULL,
	[roz_Uwagi] nvarchar(max) NULL,
	[roz_Wersja] int NULL,
	[roz_WystepujeWTypieJednostki] bigint NULL,
	[roz_rozp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Rozporzadzenie] (
	[rozp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rozp_DataPodjecia] datetime NULL,
	[rozp_DataWejscia] datetime NULL,
	[rozp_DziennikUstaw] nvarchar(255) NULL,
	[rozp_OrganPodejmujacy] nvarchar(255) NULL,
	[rozp_Status_slo_ID] uniqueidentifier NULL,
	[rozp_WSprawie] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[ad_Slownik] (
	[slo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[slo_Atrybut] bigint NULL,
	[slo_Atrybut2] bigint NULL,
	[slo_DataDo] datetime NULL,
	[slo_DataOd] datetime NULL,
	[slo_Kod] nvarchar(255) NULL,
	[slo_Kolejnosc] int NULL,
	[slo_LiczbaMnoga] nvarchar(255) NULL,
	[slo_Nadrzedny_slo_ID] uniqueidentifier NULL,
	[slo_Nazwa] nvarchar(255) NULL,
	[slo_Opis] nvarchar(max) NULL,
	[slo_Tag] nvarchar(255) NULL,
	[slo_WartoscBitowa] bigint NULL,
	[slo_mslo_ID] uniqueidentifier NULL,
	[slo_NazwaIkonki] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_SlownikPrzynaleznosci] (
	[sp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sp_Opis] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[ad_SlownikUzupelnien] (
	[su_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[su_Symbol] nvarchar(255) NULL,
	[su_Opis] nvarchar(max) NULL,
	[su_jst_ConstID] uniqueidentifier NULL,
	[su_jst_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieAgregacja] (
	[sag_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sag_Rok] int NULL,
	[sag_WylacznieAgregacja] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieCzesc] (
	[scz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[scz_CzescSprawozdania_slo_ID] uniqueidentifier NULL,
	[scz_DataDo] datetime NULL,
	[scz_DataOd] datetime NULL,
	[scz_Kod] nvarchar(255) NULL,
	[scz_Kolejnosc] int NULL,
	[scz_Opis] nvarchar(max) NULL,
	[scz_TypSprawozdania_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieKolumna] (
	[sk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sk_CzescSprawozdania_slo_ID] uniqueidentifier NULL,
	[sk_DBF] nvarchar(255) NULL,
	[sk_DataDo] datetime NULL,
	[sk_DataOd] datetime NULL,
	[sk_Kolejnosc] int NULL,
	[sk_Nazwa] nvarchar(255) NULL,
	[sk_Opis] nvarchar(max) NULL,
	[sk_TypSprawozdania_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieKolumnaDBF] (
	[skd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[skd_DBF] nvarchar(255) NULL,
	[skd_sk_ID] uniqueidentifier NULL,
	[skd_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieOkres] (
	[so_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[so_DataDo] datetime NULL,
	[so_DataOd] datetime NULL,
	[so_JednostkiPodlegajaceLikwidacji] bit NULL,
	[so_Okres_slo_ID] uniqueidentifier NULL,
	[so_Paczka] bigint NULL,
	[so_TypJednostki] bigint NULL,
	[so_TypSprawozdania_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieRok] (
	[sr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sr_RokDo] int NULL,
	[sr_RokOd] int NULL,
	[sr_TypSprawozdania_slo_ID] uniqueidentifier NULL,
	[sr_WylacznieAgregacja] bit NULL DEFAULT 0,
	[sr_WysylkaDoGus] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[ad_SprawozdanieWiersz] (
	[sw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sw_CzescSprawozdania_slo_ID] uniqueidentifier NULL,
	[sw_CzyIngorujWDokumentacji] bit NULL DEFAULT 0,
	[sw_CzySprawozdaniaJednostkowe] bit NULL DEFAULT 0,
	[sw_CzySprawozdanieJOP] bit NULL DEFAULT 0,
	[sw_DBF] nvarchar(255) NULL,
	[sw_DataDo] datetime NULL,
	[sw_DataOd] datetime NULL,
	[sw_Format] nvarchar(255) NULL,
	[sw_JednMiary] nvarchar(255) NULL,
	[sw_Kod] nvarchar(50) NULL,
	[sw_Kolejnosc] int NULL,
	[sw_KomorkiTylkoDoOdczytu] bigint NULL,
	[sw_Maska] nvarchar(255) NULL,
	[sw_MoznaUszczeg] bit NULL DEFAULT 0,
	[sw_NiedostepneKomorki] bigint NULL,
	[sw_Okres] bigint NULL,
	[sw_Opis] nvarchar(max) NULL,
	[sw_Symbol] nvarchar(50) NULL,
	[sw_TrescPomocy] nvarchar(max) NULL,
	[sw_TypJednostki] bigint NULL,
	[sw_TypSprawozdania_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_SzablonRaportu] (
	[szRap_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[szRap_Nazwa] nvarchar(255) NULL,
	[szRap_Opis] nvarchar(max) NULL,
	[szRap_DataOd] datetime NULL
)
GO

CREATE TABLE [dbo].[ad_SzablonyEksportStatistica] (
	[ses_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ses_Nazwa] nvarchar(255) NULL,
	[ses_NazwaSprawozdania] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_SzablonyImportowCech] (
	[sic_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sic_ced_ID] uniqueidentifier NULL,
	[sic_Wzorzec_sic_ID] uniqueidentifier NULL,
	[sic_Szablon] nvarchar(max) NULL,
	[sic_Nazwa] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_Tytul] (
	[tyt_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[tyt_RokDo] int NULL,
	[tyt_RokOd] int NULL,
	[tyt_Nazwa] nvarchar(255) NULL,
	[tyt_Typ_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_UkrytyStatus] (
	[us_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[us_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_ZalogowaneAplikacje] (
	[zap_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[zap_Aplikacja] nvarchar(255) NULL,
	[zap_usr_ID] uniqueidentifier NULL,
	[zap_Host] nvarchar(255) NULL,
	[zap_Data] datetime NULL DEFAULT GETDATE()
)
GO

CREATE TABLE [dbo].[ad_Ustawienie] (
	[ust_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ust_Klucz] nvarchar(255) NULL,
	[ust_Wartosc] nvarchar(max) NULL,
	[ust_Opis] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[ad_Uzytkownicy] (
	[uz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[uz_ConstID] uniqueidentifier NULL,
	[uz_Klucz] varbinary(max) NULL,
	[uz_Nazwa] nvarchar(255) NULL,
	[uz_Typ] int NULL,
	[uz_Hash] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[ad_UzytkownikSzczegoly] (
	[usz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[usz_ObiegDokLogin] nvarchar(255) NULL,
	[usz_usr_ID] uniqueidentifier NULL,
	[usz_ObiegDokHaslo] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ad_WidokObiektu] (
	[wo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wo_Czynnosc_slo_ID] uniqueidentifier NULL,
	[wo_DataDo] datetime NULL,
	[wo_DataOd] datetime NULL,
	[wo_Kolejnosc] int NULL,
	[wo_NazwaKlasyWidoku] nvarchar(255) NULL,
	[wo_NazwaWidoku] nvarchar(255) NULL,
	[wo_Obiekt_slo_ID] uniqueidentifier NULL,
	[wo_rp_ID] uniqueidentifier NULL,
	[wo_rzp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_WynikWeryfikacji] (
	[ww_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ww_DataWeryfikacji] datetime NULL,
	[ww_IdObiektu] nvarchar(255) NULL,
	[ww_IdPozycji] uniqueidentifier NULL,
	[ww_Komunikat] nvarchar(max) NULL,
	[ww_Kwota] money NULL,
	[ww_MiejsceWystapienia] nvarchar(255) NULL,
	[ww_PolePozycji] nvarchar(255) NULL,
	[ww_Typ_Slo_ID] uniqueidentifier NULL,
	[ww_rk_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ad_Xslt] (
	[xs_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[xs_NazwaPliku] nvarchar(255) NULL,
	[xs_DataOd] datetime NULL,
	[xs_DataDo] datetime NULL
)
GO

-- Przekształcenie paczki sprawozdań (zasób Model.Resources.PaczkaSprawozdan.xslt), obowiązujące od początku.
INSERT INTO [dbo].[ad_Xslt] (xs_ID, xs_NazwaPliku, xs_DataOd, xs_DataDo) VALUES ('6B1D3F0A-5C2E-4E8B-9A41-0D7C2F5E8A13', N'PaczkaSprawozdan.xslt', '20000101', NULL)
GO

CREATE TABLE [dbo].[App_Property] (
	[app_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[app_PropertyName] nvarchar(255) NULL,
	[app_PropertyValue] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[AppAccessControlList] (
	[acl_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[acl_EntityID] uniqueidentifier NULL,
	[acl_rol_ID] uniqueidentifier NULL,
	[acl_vrb_ID] uniqueidentifier NULL,
	[acl_Permission] bit NULL DEFAULT 0,
	[acl_IsPrivate] bit NULL DEFAULT 0,
	[acl_Result] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[AppAclDomain] (
	[dom_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[dom_Name] nvarchar(255) NULL,
	[dom_Description] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[AppAclVerb] (
	[vrb_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[vrb_Name] nvarchar(255) NULL,
	[vrb_Dom_ID] uniqueidentifier NULL,
	[vrb_Mask] bigint NULL,
	[vrb_Description] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[AppPasswordHistory] (
	[ph_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ph_usr_ID] uniqueidentifier NULL,
	[ph_Password] nvarchar(255) NULL,
	[ph_Date] datetime NULL
)
GO

CREATE TABLE [dbo].[AppProfile] (
	[prf_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[prf_Owner_ID] uniqueidentifier NULL,
	[prf_Name] nvarchar(255) NULL,
	[prf_Value] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[AppRole] (
	[rol_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rol_Name] nvarchar(255) NULL,
	[rol_Description] nvarchar(255) NULL,
	[rol_IsSystem] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[AppRoleTree2] (
	[rotr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rotr_Child_rol_ID] uniqueidentifier NULL,
	[rotr_Parent_rol_ID] uniqueidentifier NULL,
	[rotr_IsHidden] bit NULL DEFAULT 0,
	[rotr_CreatedWith_rotr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[AppUser] (
	[usr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[usr_NumberOfFailedLoginAttempts] int NULL,
	[usr_DateOfLastUnsuccessfulLogin] datetime NULL,
	[usr_DateOfPrevSuccessfulLogin] datetime NULL,
	[usr_DateOfLastSuccessfulLogin] datetime NULL,
	[usr_Password] nvarchar(255) NULL,
	[usr_PasswordChangedDate] datetime NULL,
	[usr_EnforceChangingPassword] bit NULL DEFAULT 0,
	[usr_Login] nvarchar(255) NULL,
	[usr_Description] nvarchar(max) NULL,
	[usr_Blocked] bit NULL DEFAULT 0,
	[usr_IsBlocked] bit NULL DEFAULT 0,
	[usr_Membership] nvarchar(255) NULL,
	[usr_FirstName] nvarchar(255) NULL,
	[usr_MiddleName] nvarchar(255) NULL,
	[usr_LastName] nvarchar(255) NULL,
	[usr_isMale] bit NULL DEFAULT 0,
	[usr_NumberOfFailedLoginAttemptsBlock] int NULL,
	[usr_DateOfLastUnsuccessfulLoginBlock] datetime NULL
)
GO

CREATE TABLE [dbo].[HistoryLog_AppUser] (
	[hist_id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[hist_typ] nvarchar(10) NOT NULL,
	[hist_data] datetime NOT NULL DEFAULT GETDATE(),
	[hist_uzytkownik] nvarchar(128) NULL,
	[hist_netbios] nvarchar(128) NULL,
	[usr_ID] uniqueidentifier NULL,
	[usr_Login] nvarchar(255) NULL,
	[usr_Password] nvarchar(255) NULL,
	[usr_Description] nvarchar(max) NULL,
	[usr_Blocked] bit NULL,
	[usr_IsBlocked] bit NULL,
	[usr_PasswordChangedDate] datetime NULL,
	[usr_EnforceChangingPassword] bit NULL,
	[usr_Membership] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[HistoryLog_AppRoleTree2] (
	[hist_id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[hist_typ] nvarchar(10) NOT NULL,
	[hist_data] datetime NOT NULL DEFAULT GETDATE(),
	[hist_uzytkownik] nvarchar(128) NULL,
	[hist_netbios] nvarchar(128) NULL,
	[hist_RoleName] nvarchar(255) NULL,
	[rotr_ID] uniqueidentifier NULL,
	[rotr_Child_rol_ID] uniqueidentifier NULL,
	[rotr_Parent_rol_ID] uniqueidentifier NULL,
	[rotr_IsHidden] bit NULL,
	[rotr_CreatedWith_rotr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[HistoryLog_AppAccessControlList] (
	[hist_id] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[hist_typ] nvarchar(10) NOT NULL,
	[hist_data] datetime NOT NULL DEFAULT GETDATE(),
	[hist_uzytkownik] nvarchar(128) NULL,
	[hist_netbios] nvarchar(128) NULL,
	[acl_ID] uniqueidentifier NULL,
	[acl_EntityID] uniqueidentifier NULL,
	[acl_rol_ID] uniqueidentifier NULL,
	[acl_vrb_ID] uniqueidentifier NULL,
	[acl_Permission] bit NULL,
	[acl_IsPrivate] bit NULL
)
GO

CREATE TABLE [dbo].[kom_Dane] (
	[dn_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[dn_Opis] nvarchar(max) NULL,
	[dn_Dane] varbinary(max) NULL,
	[dn_Podpis] tinyint NULL,
	[dn_Status] int NULL,
	[dn_Data] datetime NULL,
	[dn_Nazwa] nvarchar(255) NULL,
	[dn_Wersja] int NULL,
	[dn_NazwaKlasy] nvarchar(255) NULL,
	[dn_Od] uniqueidentifier NULL,
	[dn_Zawartosc] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[kom_DaneInfo] (
	[di_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[di_dn_ID] uniqueidentifier NULL,
	[di_Do] nvarchar(255) NULL,
	[di_DataOdbioru] datetime NULL
)
GO

CREATE TABLE [dbo].[kom_Konfiguracja] (
	[kon_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kon_UrlSerwera] nvarchar(255) NULL,
	[kon_DataOstOdbioru_SRK] datetime NULL,
	[kon_Bilet] uniqueidentifier NULL,
	[kon_DataOstOdbioru_SKB] datetime NULL,
	[kon_DataOstOdbioru_PW] datetime NULL,
	[kon_NatWyslj] bit NULL DEFAULT 0,
	[kon_AlternatywnyUrlSerwera] nvarchar(255) NULL,
	[kon_RozmiarPaczkiDanych] int NULL,
	[kon_OkresSynchronizacji] int NULL,
	[kon_KomunikacjaOffline] bit NULL DEFAULT 0,
	[kon_UseProxy] bit NULL DEFAULT 0,
	[kon_UseProxyLogin] bit NULL DEFAULT 0,
	[kon_ProxyAdres] nvarchar(255) NULL,
	[kon_ProxyLogin] nvarchar(255) NULL,
	[kon_ProxyPassword] nvarchar(255) NULL,
	[kon_ProxyPort] int NULL,
	[kon_UseDefaultCredentials] bit NULL DEFAULT 0,
	[kon_UseProxyCredentials] bit NULL DEFAULT 0,
	[kon_DataOstOdbioru] datetime NULL,
	[kon_DataOstWyslania] datetime NULL,
	[kon_TrezorUrl] nvarchar(255) NULL,
	[kon_TrezorLogin] nvarchar(255) NULL,
	[kon_TrezorHaslo] nvarchar(255) NULL,
	[kon_TrezorIdSys] nvarchar(255) NULL,
	[kon_TrezorWysylajPodpis] bit NULL DEFAULT 0,
	[kon_SDUrl] nvarchar(255) NULL,
	[kon_SDLogin] nvarchar(255) NULL,
	[kon_SDHaslo] nvarchar(255) NULL,
	[kon_SDAktywnaKomunikacja] bit NULL DEFAULT 0,
	[kon_Regon_EndpointAddress] nvarchar(255) NULL,
	[kon_Regon_UserKey] nvarchar(255) NULL,
	[kon_Regon_RequestInterval] int NULL,
	[kon_Gus_EndpointAddress] nvarchar(255) NULL,
	[kon_Gus_Login] nvarchar(255) NULL,
	[kon_Gus_Haslo] nvarchar(255) NULL,
	[kon_Gus_DataDo] datetime NULL,
	[kon_LogUslugi] nvarchar(255) NULL,
	[kon_SciezkaOffline] nvarchar(255) NULL,
	[kon_SmtpHost] nvarchar(255) NULL,
	[kon_SmtpUserName] nvarchar(255) NULL,
	[kon_SmtpPassword] nvarchar(255) NULL,
	[kon_SmtpFrom] nvarchar(255) NULL,
	[kon_CryptoVerifierUrl] nvarchar(255) NULL,
	[kon_WyslanoOffline] bit NULL DEFAULT 0,
	[kon_EtapAktualizacjiUslugi] int NULL,
	[kon_NumerDanych] bigint NULL,
	[kon_SmtpPort] int NULL
)
GO

CREATE TABLE [dbo].[kom_NieZatwierdzone] (
	[nzw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[nzw_dn_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[kom_Podpisy] (
	[kpod_ID] uniqueidentifier NOT NULL PRIMARY KEY,
	[kpod_Opis] nvarchar(max) NULL,
	[kpod_DataOstWer] datetime NULL
)
GO

CREATE TABLE [dbo].[ma_Parametr] (
	[mpar_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[mpar_war_ID] uniqueidentifier NULL,
	[mpar_Nazwa] nvarchar(255) NULL,
	[mpar_Wartosc] money NULL
)
GO

CREATE TABLE [dbo].[ma_PrzedzialDefinicja] (
	[pwd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pwd_Kolor] int NULL,
	[pwd_Nazwa] nvarchar(255) NULL,
	[pwd_wsd_ID] uniqueidentifier NULL,
	[pwd_Kolejnosc] int NULL
)
GO

CREATE TABLE [dbo].[ma_Symulacja] (
	[sym_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sym_Nazwa] nvarchar(255) NULL,
	[sym_Opis] nvarchar(max) NULL,
	[sym_Data] datetime NULL
)
GO

CREATE TABLE [dbo].[ma_Wariant] (
	[war_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[war_Algorytm] nvarchar(max) NULL,
	[war_Data] datetime NULL,
	[war_Grupa_slo_ID] uniqueidentifier NULL,
	[war_Nazwa] nvarchar(255) NULL,
	[war_Symulacja] nvarchar(255) NULL,
	[war_Typ_slo_ID] uniqueidentifier NULL,
	[war_Uzytkownik] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[ma_WariantWartosc] (
	[wwa_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wwa_war_ID] uniqueidentifier NULL,
	[wwa_jst_ID] uniqueidentifier NULL,
	[wwa_Rok] int NULL,
	[wwa_Kwartal] int NULL,
	[wwa_Wartosc] money NULL
)
GO

CREATE TABLE [dbo].[ma_WartoscProgowa] (
	[wp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wp_grp_ID] uniqueidentifier NULL,
	[wp_pwd_ID] uniqueidentifier NULL,
	[wp_Minimum] money NULL,
	[wp_Maksimum] money NULL
)
GO

CREATE TABLE [dbo].[ma_WskaznikDefinicja] (
	[wsd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wsd_Algorytm] nvarchar(max) NULL,
	[wsd_ConstID] uniqueidentifier NULL,
	[wsd_Grupa_slo_ID] uniqueidentifier NULL,
	[wsd_Grupowanie_gjd_ID] uniqueidentifier NULL,
	[wsd_Kod] nvarchar(255) NULL,
	[wsd_KwartalDo] nvarchar(255) NULL,
	[wsd_KwartalOd] int NULL,
	[wsd_Nazwa] nvarchar(255) NULL,
	[wsd_RokDo] int NULL,
	[wsd_RokOd] int NULL,
	[wsd_Wersja] int NULL
)
GO

CREATE TABLE [dbo].[ma_WskaznikWyliczenie] (
	[wsw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wsw_DataWygenerowania] datetime NULL,
	[wsw_Kwartal] int NULL,
	[wsw_Nazwa] nvarchar(255) NULL,
	[wsw_Rok] int NULL,
	[wsw_Status_slo_ID] uniqueidentifier NULL,
	[wsw_WygenerowanePrzez] nvarchar(255) NULL,
	[wsw_wsd_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[ma_WskaznikWyliczeniePozycja] (
	[wwp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wwp_Wartosc] money NULL,
	[wwp_jst_ID] uniqueidentifier NULL,
	[wwp_wsw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[rt_autocomplete] (
	[rac_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rac_report_rp_ID] uniqueidentifier NULL,
	[rac_text] nvarchar(4000) NULL,
	[rac_control] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[rt_ExecuteParameters] (
	[ep_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ep_data] varbinary(max) NULL,
	[ep_startTime] datetime NULL
)
GO

CREATE TABLE [dbo].[rt_presentation] (
	[prs_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[prs_data] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[rt_report] (
	[rp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rp_owner_ID] uniqueidentifier NULL,
	[rp_state] int NULL,
	[rp_servicetype] int NULL,
	[rp_name] nvarchar(255) NULL,
	[rp_grup_rg_ID] uniqueidentifier NULL,
	[rp_hidden] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[rt_report_group] (
	[rg_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rg_Name] nvarchar(255) NULL,
	[rg_parent_rg_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[rt_report_version] (
	[rv_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rv_datasource] nvarchar(max) NULL,
	[rv_presentation_type] int NULL,
	[rv_presentation_prs_ID] uniqueidentifier NULL,
	[rv_filter] nvarchar(max) NULL,
	[rv_version] nvarchar(50) NULL,
	[rv_report_rp_ID] uniqueidentifier NULL,
	[rv_engine_ver] nvarchar(50) NULL,
	[rv_create_date] datetime NULL,
	[rv_owner] nvarchar(255) NULL,
	[rv_version_stamp] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Agregacja] (
	[agr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[agr_spr_ID] uniqueidentifier NULL,
	[agr_Wersja] int NULL,
	[agr_Regon] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sb_BilansAktywa] (
	[bakt_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bakt_K] money NULL,
	[bakt_Opis] nvarchar(max) NULL,
	[bakt_P] money NULL,
	[bakt_Symbol] nvarchar(255) NULL,
	[bakt_Uszczeg] bit NULL DEFAULT 0,
	[bakt_UwagaJST] nvarchar(max) NULL,
	[bakt_spr_ID] uniqueidentifier NULL,
	[bakt_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_BilansPasywa] (
	[bpas_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bpas_K] money NULL,
	[bpas_Opis] nvarchar(max) NULL,
	[bpas_P] money NULL,
	[bpas_Symbol] nvarchar(255) NULL,
	[bpas_Uszczeg] bit NULL DEFAULT 0,
	[bpas_UwagaJST] nvarchar(max) NULL,
	[bpas_spr_ID] uniqueidentifier NULL,
	[bpas_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_BilansUzupelnienie] (
	[bu_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bu_Opis] nvarchar(max) NULL,
	[bu_Symbol] nvarchar(255) NULL,
	[bu_UwagaJST] nvarchar(max) NULL,
	[bu_Wartosc] money NULL,
	[bu_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_BilansUzupelnienieStale] (
	[bus_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bus_UwagaJST] nvarchar(max) NULL,
	[bus_Wartosc] money NULL,
	[bus_spr_ID] uniqueidentifier NULL,
	[bus_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_InformacjaDodatkowa] (
	[ind_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ind_UwagaJST] nvarchar(max) NULL,
	[ind_Z] money NULL,
	[ind_spr_ID] uniqueidentifier NULL,
	[ind_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_OkresSprawozdawczy] (
	[oks_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[oks_DataZamkniecia] datetime NULL,
	[oks_Okres_slo_ID] uniqueidentifier NULL,
	[oks_Rok] int NULL,
	[oks_TypOkresu_slo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb27s] (
	[rb27s_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb27s_DO] money NULL,
	[rb27s_DW] money NULL,
	[rb27s_Dzial] nvarchar(255) NULL,
	[rb27s_FinPar] nvarchar(255) NULL,
	[rb27s_NA] money NULL,
	[rb27s_NO] money NULL,
	[rb27s_NP] money NULL,
	[rb27s_NZ] money NULL,
	[rb27s_OT] money NULL,
	[rb27s_PL] money NULL,
	[rb27s_PO] money NULL,
	[rb27s_Paragraf] nvarchar(255) NULL,
	[rb27s_Rozdzial] nvarchar(255) NULL,
	[rb27s_SD] money NULL,
	[rb27s_SO] money NULL,
	[rb27s_SU] money NULL,
	[rb27s_UZ] money NULL,
	[rb27s_UwagaJST] nvarchar(max) NULL,
	[rb27s_dz_ID] uniqueidentifier NULL,
	[rb27s_fp_ID] uniqueidentifier NULL,
	[rb27s_par_ID] uniqueidentifier NULL,
	[rb27s_roz_ID] uniqueidentifier NULL,
	[rb27s_spr_ID] uniqueidentifier NULL,
	[rb27s_UwagaRIO] nvarchar(max) NULL,
	[rb27s_DzialOryginalny] nvarchar(255) NULL,
	[rb27s_RozdzialOryginalny] nvarchar(255) NULL,
	[rb27s_ParagrafOryginalny] nvarchar(255) NULL,
	[rb27s_FinParOryginalny] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb27zz] (
	[rb27zz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb27zz_DJ] money NULL,
	[rb27zz_DP] money NULL,
	[rb27zz_dz_ID] uniqueidentifier NULL,
	[rb27zz_roz_ID] uniqueidentifier NULL,
	[rb27zz_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb27zzna] (
	[rb27zzna_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb27zzna_NP] money NULL,
	[rb27zzna_dz_ID] uniqueidentifier NULL,
	[rb27zzna_fp_ID] uniqueidentifier NULL,
	[rb27zzna_par_ID] uniqueidentifier NULL,
	[rb27zzna_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb27zznb] (
	[rb27zznb_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb27zznb_NP] money NULL,
	[rb27zznb_dz_ID] uniqueidentifier NULL,
	[rb27zznb_fp_ID] uniqueidentifier NULL,
	[rb27zznb_par_ID] uniqueidentifier NULL,
	[rb27zznb_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb28nws] (
	[rb28nws_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb28nws_Dzial] nvarchar(255) NULL,
	[rb28nws_FinPar] nvarchar(255) NULL,
	[rb28nws_Grupa] nvarchar(255) NULL,
	[rb28nws_P] money NULL,
	[rb28nws_Paragraf] nvarchar(255) NULL,
	[rb28nws_Rozdzial] nvarchar(255) NULL,
	[rb28nws_UwagaJST] nvarchar(max) NULL,
	[rb28nws_W] money NULL,
	[rb28nws_dz_ID] uniqueidentifier NULL,
	[rb28nws_fp_ID] uniqueidentifier NULL,
	[rb28nws_gp_ID] uniqueidentifier NULL,
	[rb28nws_par_ID] uniqueidentifier NULL,
	[rb28nws_roz_ID] uniqueidentifier NULL,
	[rb28nws_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb28s] (
	[rb28s_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb28s_Dzial] nvarchar(255) NULL,
	[rb28s_FinPar] nvarchar(255) NULL,
	[rb28s_Grupa] nvarchar(255) NULL,
	[rb28s_LU] money NULL,
	[rb28s_PL] money NULL,
	[rb28s_Paragraf] nvarchar(255) NULL,
	[rb28s_RB] money NULL,
	[rb28s_Rozdzial] nvarchar(255) NULL,
	[rb28s_UwagaJST] nvarchar(max) NULL,
	[rb28s_WFS] money NULL,
	[rb28s_WN] money NULL,
	[rb28s_WW] money NULL,
	[rb28s_ZA] money NULL,
	[rb28s_ZO] money NULL,
	[rb28s_ZW] money NULL,
	[rb28s_dz_ID] uniqueidentifier NULL,
	[rb28s_fp_ID] uniqueidentifier NULL,
	[rb28s_gp_ID] uniqueidentifier NULL,
	[rb28s_par_ID] uniqueidentifier NULL,
	[rb28s_roz_ID] uniqueidentifier NULL,
	[rb28s_spr_ID] uniqueidentifier NULL,
	[rb28s_UwagaRIO] nvarchar(max) NULL,
	[rb28s_DzialOryginalny] nvarchar(255) NULL,
	[rb28s_RozdzialOryginalny] nvarchar(255) NULL,
	[rb28s_ParagrafOryginalny] nvarchar(255) NULL,
	[rb28s_FinParOryginalny] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb28sd] (
	[rb28sd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb28sd_P] money NULL,
	[rb28sd_UwagaJST] nvarchar(max) NULL,
	[rb28sd_W] money NULL,
	[rb28sd_spr_ID] uniqueidentifier NULL,
	[rb28sd_sw_ID] uniqueidentifier NULL,
	[rb28sd_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30a1] (
	[rb30a1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30a1_FinPar] nvarchar(255) NULL,
	[rb30a1_N] money NULL,
	[rb30a1_P] money NULL,
	[rb30a1_Paragraf] nvarchar(255) NULL,
	[rb30a1_UwagaJST] nvarchar(max) NULL,
	[rb30a1_W] money NULL,
	[rb30a1_fp_ID] uniqueidentifier NULL,
	[rb30a1_par_ID] uniqueidentifier NULL,
	[rb30a1_spr_ID] uniqueidentifier NULL,
	[rb30a1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30a2] (
	[rb30a2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30a2_N] money NULL,
	[rb30a2_P] money NULL,
	[rb30a2_UwagaJST] nvarchar(max) NULL,
	[rb30a2_W] money NULL,
	[rb30a2_spr_ID] uniqueidentifier NULL,
	[rb30a2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30b1] (
	[rb30b1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30b1_FinPar] nvarchar(255) NULL,
	[rb30b1_P] money NULL,
	[rb30b1_Paragraf] nvarchar(255) NULL,
	[rb30b1_UwagaJST] nvarchar(max) NULL,
	[rb30b1_W] money NULL,
	[rb30b1_Z] money NULL,
	[rb30b1_fp_ID] uniqueidentifier NULL,
	[rb30b1_par_ID] uniqueidentifier NULL,
	[rb30b1_spr_ID] uniqueidentifier NULL,
	[rb30b1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30b2] (
	[rb30b2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30b2_P] money NULL,
	[rb30b2_UwagaJST] nvarchar(max) NULL,
	[rb30b2_W] money NULL,
	[rb30b2_Z] money NULL,
	[rb30b2_spr_ID] uniqueidentifier NULL,
	[rb30b2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30c] (
	[rb30c_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30c_K] money NULL,
	[rb30c_P] money NULL,
	[rb30c_UwagaJST] nvarchar(max) NULL,
	[rb30c_spr_ID] uniqueidentifier NULL,
	[rb30c_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30d1] (
	[rb30d1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30d1_P] money NULL,
	[rb30d1_UwagaJST] nvarchar(max) NULL,
	[rb30d1_W] money NULL,
	[rb30d1_spr_ID] uniqueidentifier NULL,
	[rb30d1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30d2] (
	[rb30d2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30d2_O] money NULL,
	[rb30d2_P] money NULL,
	[rb30d2_UwagaJST] nvarchar(max) NULL,
	[rb30d2_spr_ID] uniqueidentifier NULL,
	[rb30d2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sa1] (
	[rb30sa1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sa1_Dzial] nvarchar(255) NULL,
	[rb30sa1_FinPar] nvarchar(255) NULL,
	[rb30sa1_P] money NULL,
	[rb30sa1_Paragraf] nvarchar(255) NULL,
	[rb30sa1_Rozdzial] nvarchar(255) NULL,
	[rb30sa1_UwagaJST] nvarchar(max) NULL,
	[rb30sa1_W] money NULL,
	[rb30sa1_dz_ID] uniqueidentifier NULL,
	[rb30sa1_fp_ID] uniqueidentifier NULL,
	[rb30sa1_par_ID] uniqueidentifier NULL,
	[rb30sa1_roz_ID] uniqueidentifier NULL,
	[rb30sa1_spr_ID] uniqueidentifier NULL,
	[rb30sa1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sa2] (
	[rb30sa2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[Rb30sa2_spr_ID] uniqueidentifier NULL,
	[Rb30sa2_sw_ID] uniqueidentifier NULL,
	[Rb30sa2_P] money NULL,
	[Rb30sa2_W] money NULL,
	[Rb30sa2_UwagaJST] nvarchar(max) NULL,
	[Rb30sa2_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sb1] (
	[rb30sb1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sb1_Dzial] nvarchar(255) NULL,
	[rb30sb1_FinPar] nvarchar(255) NULL,
	[rb30sb1_Grupa] nvarchar(255) NULL,
	[rb30sb1_P] money NULL,
	[rb30sb1_Paragraf] nvarchar(255) NULL,
	[rb30sb1_Rozdzial] nvarchar(255) NULL,
	[rb30sb1_UwagaJST] nvarchar(max) NULL,
	[rb30sb1_W] money NULL,
	[rb30sb1_dz_ID] uniqueidentifier NULL,
	[rb30sb1_fp_ID] uniqueidentifier NULL,
	[rb30sb1_gp_ID] uniqueidentifier NULL,
	[rb30sb1_par_ID] uniqueidentifier NULL,
	[rb30sb1_roz_ID] uniqueidentifier NULL,
	[rb30sb1_spr_ID] uniqueidentifier NULL,
	[rb30sb1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sb2] (
	[rb30sb2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sb2_spr_ID] uniqueidentifier NULL,
	[rb30sb2_sw_ID] uniqueidentifier NULL,
	[rb30sb2_P] money NULL,
	[rb30sb2_W] money NULL,
	[rb30sb2_UwagaJST] nvarchar(max) NULL,
	[rb30sb2_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sc] (
	[rb30sc_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sc_spr_ID] uniqueidentifier NULL,
	[rb30sc_sw_ID] uniqueidentifier NULL,
	[rb30sc_P] money NULL,
	[rb30sc_K] money NULL,
	[rb30sc_UwagaJST] nvarchar(max) NULL,
	[rb30sc_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sd1] (
	[rb30sd1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sd1_spr_ID] uniqueidentifier NULL,
	[rb30sd1_sw_ID] uniqueidentifier NULL,
	[rb30sd1_P] money NULL,
	[rb30sd1_W] money NULL,
	[rb30sd1_UwagaJST] nvarchar(max) NULL,
	[rb30sd1_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_Rb30sd2] (
	[rb30sd2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb30sd2_O] money NULL,
	[rb30sd2_P] money NULL,
	[rb30sd2_UwagaJST] nvarchar(max) NULL,
	[rb30sd2_spr_ID] uniqueidentifier NULL,
	[rb30sd2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31a1] (
	[rb31a1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31a1_FinPar] nvarchar(255) NULL,
	[rb31a1_N] money NULL,
	[rb31a1_P] money NULL,
	[rb31a1_Paragraf] nvarchar(255) NULL,
	[rb31a1_UwagaJST] nvarchar(max) NULL,
	[rb31a1_W] money NULL,
	[rb31a1_fp_ID] uniqueidentifier NULL,
	[rb31a1_par_ID] uniqueidentifier NULL,
	[rb31a1_spr_ID] uniqueidentifier NULL,
	[rb31a1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31a2] (
	[rb31a2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31a2_N] money NULL,
	[rb31a2_P] money NULL,
	[rb31a2_UwagaJST] nvarchar(max) NULL,
	[rb31a2_W] money NULL,
	[rb31a2_spr_ID] uniqueidentifier NULL,
	[rb31a2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31b1] (
	[rb31b1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31b1_FinPar] nvarchar(255) NULL,
	[rb31b1_P] money NULL,
	[rb31b1_Paragraf] nvarchar(255) NULL,
	[rb31b1_UwagaJST] nvarchar(max) NULL,
	[rb31b1_W] money NULL,
	[rb31b1_Z] money NULL,
	[rb31b1_fp_ID] uniqueidentifier NULL,
	[rb31b1_par_ID] uniqueidentifier NULL,
	[rb31b1_spr_ID] uniqueidentifier NULL,
	[rb31b1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31b2] (
	[rb31b2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31b2_P] money NULL,
	[rb31b2_UwagaJST] nvarchar(max) NULL,
	[rb31b2_W] money NULL,
	[rb31b2_Z] money NULL,
	[rb31b2_spr_ID] uniqueidentifier NULL,
	[rb31b2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31c] (
	[rb31c_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31c_P] money NULL,
	[rb31c_UwagaJST] nvarchar(max) NULL,
	[rb31c_W] money NULL,
	[rb31c_spr_ID] uniqueidentifier NULL,
	[rb31c_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31d] (
	[rb31d_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31d_P] money NULL,
	[rb31d_UwagaJST] nvarchar(max) NULL,
	[rb31d_W] money NULL,
	[rb31d_spr_ID] uniqueidentifier NULL,
	[rb31d_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31e] (
	[rb31e_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31e_O] money NULL,
	[rb31e_P] money NULL,
	[rb31e_UwagaJST] nvarchar(max) NULL,
	[rb31e_spr_ID] uniqueidentifier NULL,
	[rb31e_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb31f] (
	[rb31f_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb31f_O] money NULL,
	[rb31f_P] money NULL,
	[rb31f_UwagaJST] nvarchar(max) NULL,
	[rb31f_spr_ID] uniqueidentifier NULL,
	[rb31f_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb32a1] (
	[rb32a1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb32a1_FinPar] nvarchar(255) NULL,
	[rb32a1_P] money NULL,
	[rb32a1_Paragraf] nvarchar(255) NULL,
	[rb32a1_UwagaJST] nvarchar(max) NULL,
	[rb32a1_W] money NULL,
	[rb32a1_fp_ID] uniqueidentifier NULL,
	[rb32a1_par_ID] uniqueidentifier NULL,
	[rb32a1_spr_ID] uniqueidentifier NULL,
	[rb32a1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb32a2] (
	[rb32a2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb32a2_P] money NULL,
	[rb32a2_UwagaJST] nvarchar(max) NULL,
	[rb32a2_W] money NULL,
	[rb32a2_spr_ID] uniqueidentifier NULL,
	[rb32a2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb32b1] (
	[rb32b1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb32b1_FinPar] nvarchar(255) NULL,
	[rb32b1_P] money NULL,
	[rb32b1_Paragraf] nvarchar(255) NULL,
	[rb32b1_UwagaJST] nvarchar(max) NULL,
	[rb32b1_W] money NULL,
	[rb32b1_fp_ID] uniqueidentifier NULL,
	[rb32b1_par_ID] uniqueidentifier NULL,
	[rb32b1_spr_ID] uniqueidentifier NULL,
	[rb32b1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb32b2] (
	[rb32b2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb32b2_P] money NULL,
	[rb32b2_UwagaJST] nvarchar(max) NULL,
	[rb32b2_W] money NULL,
	[rb32b2_spr_ID] uniqueidentifier NULL,
	[rb32b2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb32c] (
	[rb32c_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb32c_K] money NULL,
	[rb32c_P] money NULL,
	[rb32c_UwagaJST] nvarchar(max) NULL,
	[rb32c_spr_ID] uniqueidentifier NULL,
	[rb32c_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33a1] (
	[rb33a1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33a1_FinPar] nvarchar(255) NULL,
	[rb33a1_N] money NULL,
	[rb33a1_P] money NULL,
	[rb33a1_Paragraf] nvarchar(255) NULL,
	[rb33a1_UwagaJST] nvarchar(max) NULL,
	[rb33a1_W] money NULL,
	[rb33a1_fp_ID] uniqueidentifier NULL,
	[rb33a1_par_ID] uniqueidentifier NULL,
	[rb33a1_spr_ID] uniqueidentifier NULL,
	[rb33a1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33a2] (
	[rb33a2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33a2_N] money NULL,
	[rb33a2_P] money NULL,
	[rb33a2_UwagaJST] nvarchar(max) NULL,
	[rb33a2_W] money NULL,
	[rb33a2_spr_ID] uniqueidentifier NULL,
	[rb33a2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33b1] (
	[rb33b1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33b1_FinPar] nvarchar(255) NULL,
	[rb33b1_P] money NULL,
	[rb33b1_Paragraf] nvarchar(255) NULL,
	[rb33b1_UwagaJST] nvarchar(max) NULL,
	[rb33b1_W] money NULL,
	[rb33b1_Z] money NULL,
	[rb33b1_fp_ID] uniqueidentifier NULL,
	[rb33b1_par_ID] uniqueidentifier NULL,
	[rb33b1_spr_ID] uniqueidentifier NULL,
	[rb33b1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33b2] (
	[rb33b2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33b2_P] money NULL,
	[rb33b2_UwagaJST] nvarchar(max) NULL,
	[rb33b2_W] money NULL,
	[rb33b2_Z] money NULL,
	[rb33b2_spr_ID] uniqueidentifier NULL,
	[rb33b2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33c] (
	[rb33c_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33c_K] money NULL,
	[rb33c_P] money NULL,
	[rb33c_UwagaJST] nvarchar(max) NULL,
	[rb33c_spr_ID] uniqueidentifier NULL,
	[rb33c_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33d11] (
	[rb33d11_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33d11_FinPar] nvarchar(255) NULL,
	[rb33d11_K] money NULL,
	[rb33d11_P] money NULL,
	[rb33d11_Paragraf] nvarchar(255) NULL,
	[rb33d11_UwagaJST] nvarchar(max) NULL,
	[rb33d11_fp_ID] uniqueidentifier NULL,
	[rb33d11_par_ID] uniqueidentifier NULL,
	[rb33d11_spr_ID] uniqueidentifier NULL,
	[rb33d11_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33d12] (
	[rb33d12_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33d12_K] money NULL,
	[rb33d12_P] money NULL,
	[rb33d12_UwagaJST] nvarchar(max) NULL,
	[rb33d12_spr_ID] uniqueidentifier NULL,
	[rb33d12_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33d21] (
	[rb33d21_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33d21_FinPar] nvarchar(255) NULL,
	[rb33d21_K] money NULL,
	[rb33d21_P] money NULL,
	[rb33d21_Paragraf] nvarchar(255) NULL,
	[rb33d21_UwagaJST] nvarchar(max) NULL,
	[rb33d21_fp_ID] uniqueidentifier NULL,
	[rb33d21_par_ID] uniqueidentifier NULL,
	[rb33d21_spr_ID] uniqueidentifier NULL,
	[rb33d21_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb33d22] (
	[rb33d22_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb33d22_K] money NULL,
	[rb33d22_P] money NULL,
	[rb33d22_UwagaJST] nvarchar(max) NULL,
	[rb33d22_spr_ID] uniqueidentifier NULL,
	[rb33d22_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34a1] (
	[rb34a1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34a1_FinPar] nvarchar(255) NULL,
	[rb34a1_P] money NULL,
	[rb34a1_Paragraf] nvarchar(255) NULL,
	[rb34a1_UwagaJST] nvarchar(max) NULL,
	[rb34a1_W] money NULL,
	[rb34a1_fp_ID] uniqueidentifier NULL,
	[rb34a1_par_ID] uniqueidentifier NULL,
	[rb34a1_spr_ID] uniqueidentifier NULL,
	[rb34a1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34a2] (
	[rb34a2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34a2_P] money NULL,
	[rb34a2_UwagaJST] nvarchar(max) NULL,
	[rb34a2_W] money NULL,
	[rb34a2_spr_ID] uniqueidentifier NULL,
	[rb34a2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34b1] (
	[rb34b1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34b1_FinPar] nvarchar(255) NULL,
	[rb34b1_P] money NULL,
	[rb34b1_Paragraf] nvarchar(255) NULL,
	[rb34b1_UwagaJST] nvarchar(max) NULL,
	[rb34b1_W] money NULL,
	[rb34b1_fp_ID] uniqueidentifier NULL,
	[rb34b1_par_ID] uniqueidentifier NULL,
	[rb34b1_spr_ID] uniqueidentifier NULL,
	[rb34b1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34b2] (
	[rb34b2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34b2_P] money NULL,
	[rb34b2_UwagaJST] nvarchar(max) NULL,
	[rb34b2_W] money NULL,
	[rb34b2_spr_ID] uniqueidentifier NULL,
	[rb34b2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34c] (
	[rb34c_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34c_K] money NULL,
	[rb34c_P] money NULL,
	[rb34c_UwagaJST] nvarchar(max) NULL,
	[rb34c_spr_ID] uniqueidentifier NULL,
	[rb34c_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34sa1] (
	[rb34sa1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34sa1_Dzial] nvarchar(255) NULL,
	[rb34sa1_FinPar] nvarchar(255) NULL,
	[rb34sa1_P] money NULL,
	[rb34sa1_Paragraf] nvarchar(255) NULL,
	[rb34sa1_Rozdzial] nvarchar(255) NULL,
	[rb34sa1_UwagaJST] nvarchar(max) NULL,
	[rb34sa1_W] money NULL,
	[rb34sa1_dz_ID] uniqueidentifier NULL,
	[rb34sa1_fp_ID] uniqueidentifier NULL,
	[rb34sa1_par_ID] uniqueidentifier NULL,
	[rb34sa1_roz_ID] uniqueidentifier NULL,
	[rb34sa1_spr_ID] uniqueidentifier NULL,
	[rb34sa1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34sa2] (
	[rb34sa2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34sa2_P] money NULL,
	[rb34sa2_UwagaJST] nvarchar(max) NULL,
	[rb34sa2_W] money NULL,
	[rb34sa2_spr_ID] uniqueidentifier NULL,
	[rb34sa2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34sb1] (
	[rb34sb1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34sb1_Dzial] nvarchar(255) NULL,
	[rb34sb1_FinPar] nvarchar(255) NULL,
	[rb34sb1_Grupa] nvarchar(255) NULL,
	[rb34sb1_P] money NULL,
	[rb34sb1_Paragraf] nvarchar(255) NULL,
	[rb34sb1_Rozdzial] nvarchar(255) NULL,
	[rb34sb1_UwagaJST] nvarchar(max) NULL,
	[rb34sb1_W] money NULL,
	[rb34sb1_dz_ID] uniqueidentifier NULL,
	[rb34sb1_fp_ID] uniqueidentifier NULL,
	[rb34sb1_gp_ID] uniqueidentifier NULL,
	[rb34sb1_par_ID] uniqueidentifier NULL,
	[rb34sb1_roz_ID] uniqueidentifier NULL,
	[rb34sb1_spr_ID] uniqueidentifier NULL,
	[rb34sb1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34sb2] (
	[rb34sb2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34sb2_P] money NULL,
	[rb34sb2_UwagaJST] nvarchar(max) NULL,
	[rb34sb2_W] money NULL,
	[rb34sb2_spr_ID] uniqueidentifier NULL,
	[rb34sb2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb34sc] (
	[rb34sc_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb34sc_K] money NULL,
	[rb34sc_P] money NULL,
	[rb34sc_UwagaJST] nvarchar(max) NULL,
	[rb34sc_spr_ID] uniqueidentifier NULL,
	[rb34sc_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb50] (
	[rb50_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb50_Dzial] nvarchar(255) NULL,
	[rb50_FinPar] nvarchar(255) NULL,
	[rb50_Grupa] nvarchar(255) NULL,
	[rb50_P] money NULL,
	[rb50_Paragraf] nvarchar(255) NULL,
	[rb50_Rozdzial] nvarchar(255) NULL,
	[rb50_UwagaJST] nvarchar(max) NULL,
	[rb50_W] money NULL,
	[rb50_dz_ID] uniqueidentifier NULL,
	[rb50_fp_ID] uniqueidentifier NULL,
	[rb50_gp_ID] uniqueidentifier NULL,
	[rb50_par_ID] uniqueidentifier NULL,
	[rb50_roz_ID] uniqueidentifier NULL,
	[rb50_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb50wa] (
	[rb50wa_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb50wa_Dzial] nvarchar(255) NULL,
	[rb50wa_FinPar] nvarchar(255) NULL,
	[rb50wa_Grupa] nvarchar(255) NULL,
	[rb50wa_Paragraf] nvarchar(255) NULL,
	[rb50wa_Rozdzial] nvarchar(255) NULL,
	[rb50wa_UwagaJST] nvarchar(max) NULL,
	[rb50wa_W] money NULL,
	[rb50wa_dz_ID] uniqueidentifier NULL,
	[rb50wa_fp_ID] uniqueidentifier NULL,
	[rb50wa_gp_ID] uniqueidentifier NULL,
	[rb50wa_par_ID] uniqueidentifier NULL,
	[rb50wa_roz_ID] uniqueidentifier NULL,
	[rb50wa_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Rb50wb] (
	[rb50wb_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb50wb_Dzial] nvarchar(255) NULL,
	[rb50wb_FinPar] nvarchar(255) NULL,
	[rb50wb_Grupa] nvarchar(255) NULL,
	[rb50wb_Paragraf] nvarchar(255) NULL,
	[rb50wb_Rozdzial] nvarchar(255) NULL,
	[rb50wb_UwagaJST] nvarchar(max) NULL,
	[rb50wb_W] money NULL,
	[rb50wb_dz_ID] uniqueidentifier NULL,
	[rb50wb_fp_ID] uniqueidentifier NULL,
	[rb50wb_gp_ID] uniqueidentifier NULL,
	[rb50wb_par_ID] uniqueidentifier NULL,
	[rb50wb_roz_ID] uniqueidentifier NULL,
	[rb50wb_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbN] (
	[rbn_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbn_KBC] money NULL,
	[rbn_KBK] money NULL,
	[rbn_KFP] money NULL,
	[rbn_KG1] money NULL,
	[rbn_KG2] money NULL,
	[rbn_KG3] money NULL,
	[rbn_KG4] money NULL,
	[rbn_KGD] money NULL,
	[rbn_KIF] money NULL,
	[rbn_KIN] money NULL,
	[rbn_KO] money NULL,
	[rbn_KPN] money NULL,
	[rbn_KSP] money NULL,
	[rbn_N] money NULL,
	[rbn_UwagaJST] nvarchar(max) NULL,
	[rbn_ZIF] money NULL,
	[rbn_ZIP] money NULL,
	[rbn_ZO] money NULL,
	[rbn_ZPZ] money NULL,
	[rbn_ZSE] money NULL,
	[rbn_spr_ID] uniqueidentifier NULL,
	[rbn_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbNDS] (
	[rbnds_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbnds_P] money NULL,
	[rbnds_UwagaJST] nvarchar(max) NULL,
	[rbnds_W] money NULL,
	[rbnds_spr_ID] uniqueidentifier NULL,
	[rbnds_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbNDSdu] (
	[rbndsdu_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbndsdu_P] money NULL,
	[rbndsdu_W] money NULL,
	[rbndsdu_spr_ID] uniqueidentifier NULL,
	[rbndsdu_sw_ID] uniqueidentifier NULL,
	[rbndsdu_UwagaJST] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_RbNDSfd] (
	[rbndsfd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbndsfd_P] money NULL,
	[rbndsfd_UwagaJST] nvarchar(max) NULL,
	[rbndsfd_W] money NULL,
	[rbndsfd_spr_ID] uniqueidentifier NULL,
	[rbndsfd_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbNDSkz] (
	[rbndskz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbndskz_KZ] money NULL,
	[rbndskz_OP] money NULL,
	[rbndskz_P1] money NULL,
	[rbndskz_P2] money NULL,
	[rbndskz_jst_ConstID] uniqueidentifier NULL,
	[rbndskz_jst_ID] uniqueidentifier NULL,
	[rbndskz_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbNDSpr] (
	[rbndspr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbndspr_P] money NULL,
	[rbndspr_UwagaJST] nvarchar(max) NULL,
	[rbndspr_W] money NULL,
	[rbndspr_spr_ID] uniqueidentifier NULL,
	[rbndspr_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbNpg] (
	[rbnpg_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbnpg_FP] money NULL,
	[rbnpg_G1] money NULL,
	[rbnpg_G2] money NULL,
	[rbnpg_G3] money NULL,
	[rbnpg_G4] money NULL,
	[rbnpg_O] money NULL,
	[rbnpg_PP] money NULL,
	[rbnpg_UwagaJST] nvarchar(max) NULL,
	[rbnpg_spr_ID] uniqueidentifier NULL,
	[rbnpg_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbPDP] (
	[rbpdp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbpdp_D] money NULL,
	[rbpdp_O] money NULL,
	[rbpdp_P] money NULL,
	[rbpdp_R] money NULL,
	[rbpdp_U] money NULL,
	[rbpdp_UwagaJST] nvarchar(max) NULL,
	[rbpdp_W] money NULL,
	[rbpdp_WR] money NULL,
	[rbpdp_spr_ID] uniqueidentifier NULL,
	[rbpdp_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbSTa] (
	[rbsta_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbsta_K] money NULL,
	[rbsta_UwagaJST] nvarchar(max) NULL,
	[rbsta_spr_ID] uniqueidentifier NULL,
	[rbsta_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbSTb] (
	[rbstb_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbstb_K] money NULL,
	[rbstb_UwagaJST] nvarchar(max) NULL,
	[rbstb_spr_ID] uniqueidentifier NULL,
	[rbstb_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUN] (
	[rbun_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbun_KBC] money NULL,
	[rbun_KBK] money NULL,
	[rbun_KFP] money NULL,
	[rbun_KG1] money NULL,
	[rbun_KG2] money NULL,
	[rbun_KG3] money NULL,
	[rbun_KG4] money NULL,
	[rbun_KGD] money NULL,
	[rbun_KIF] money NULL,
	[rbun_KIN] money NULL,
	[rbun_KO] money NULL,
	[rbun_KPN] money NULL,
	[rbun_N] money NULL,
	[rbun_UwagaJST] nvarchar(max) NULL,
	[rbun_ZO] money NULL,
	[rbun_ZPZ] money NULL,
	[rbun_ZSE] money NULL,
	[rbun_spr_ID] uniqueidentifier NULL,
	[rbun_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZc1] (
	[rbuzc1_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuzc1_K01] money NULL,
	[rbuzc1_K15] money NULL,
	[rbuzc1_KP5] money NULL,
	[rbuzc1_KWL] money NULL,
	[rbuzc1_UwagaJST] nvarchar(max) NULL,
	[rbuzc1_spr_ID] uniqueidentifier NULL,
	[rbuzc1_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZc2] (
	[rbuzc2_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuzc2_K01] money NULL,
	[rbuzc2_K15] money NULL,
	[rbuzc2_KP5] money NULL,
	[rbuzc2_KWL] money NULL,
	[rbuzc2_UwagaJST] nvarchar(max) NULL,
	[rbuzc2_spr_ID] uniqueidentifier NULL,
	[rbuzc2_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZc3] (
	[rbuzc3_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuzc3_K01] money NULL,
	[rbuzc3_K15] money NULL,
	[rbuzc3_KP5] money NULL,
	[rbuzc3_KWL] money NULL,
	[rbuzc3_UwagaJST] nvarchar(max) NULL,
	[rbuzc3_spr_ID] uniqueidentifier NULL,
	[rbuzc3_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZc4] (
	[rbuzc4_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuzc4_K01] money NULL,
	[rbuzc4_K15] money NULL,
	[rbuzc4_KP5] money NULL,
	[rbuzc4_KWL] money NULL,
	[rbuzc4_UwagaJST] nvarchar(max) NULL,
	[rbuzc4_spr_ID] uniqueidentifier NULL,
	[rbuzc4_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZsw] (
	[rbuzsw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuzsw_CHF] money NULL,
	[rbuzsw_EUR] money NULL,
	[rbuzsw_O] money NULL,
	[rbuzsw_PLZ] money NULL,
	[rbuzsw_PWA] money NULL,
	[rbuzsw_PWASA] money NULL,
	[rbuzsw_USD] money NULL,
	[rbuzsw_UwagaJST] nvarchar(max) NULL,
	[rbuzsw_spr_ID] uniqueidentifier NULL,
	[rbuzsw_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbUZtd] (
	[rbuztd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbuztd_KBC] money NULL,
	[rbuztd_KBK] money NULL,
	[rbuztd_KFP] money NULL,
	[rbuztd_KG1] money NULL,
	[rbuztd_KG2] money NULL,
	[rbuztd_KG3] money NULL,
	[rbuztd_KG4] money NULL,
	[rbuztd_KGD] money NULL,
	[rbuztd_KIF] money NULL,
	[rbuztd_KIN] money NULL,
	[rbuztd_KO] money NULL,
	[rbuztd_KPN] money NULL,
	[rbuztd_Z] money NULL,
	[rbuztd_ZO] money NULL,
	[rbuztd_ZPZ] money NULL,
	[rbuztd_ZSE] money NULL,
	[rbuztd_spr_ID] uniqueidentifier NULL,
	[rbuztd_sw_ID] uniqueidentifier NULL,
	[rbuztd_UwagaJST] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_RbZdu] (
	[rbzdu_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzdu_P] money NULL,
	[rbzdu_UwagaJST] nvarchar(max) NULL,
	[rbzdu_W] money NULL,
	[rbzdu_spr_ID] uniqueidentifier NULL,
	[rbzdu_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZjo] (
	[rbzjo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzjo_LP] nvarchar(255) NULL,
	[rbzjo_REGON] nvarchar(255) NULL,
	[rbzjo_UwagaJST] nvarchar(max) NULL,
	[rbzjo_spr_ID] uniqueidentifier NULL,
	[rbzjo_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_RbZkp] (
	[rbzkp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzkp_BPD] money NULL,
	[rbzkp_BPO] money NULL,
	[rbzkp_IZD] money NULL,
	[rbzkp_IZO] money NULL,
	[rbzkp_UwagaJST] nvarchar(max) NULL,
	[rbzkp_spr_ID] uniqueidentifier NULL,
	[rbzkp_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZkz] (
	[rbzkz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzkz_DS] money NULL,
	[rbzkz_DZ] money NULL,
	[rbzkz_LP] int NULL,
	[rbzkz_OP] money NULL,
	[rbzkz_WN] money NULL,
	[rbzkz_Waluta_slo_ID] uniqueidentifier NULL,
	[rbzkz_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZNna] (
	[rbznna_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbznna_KBC] money NULL,
	[rbznna_KBK] money NULL,
	[rbznna_KFP] money NULL,
	[rbznna_KG1] money NULL,
	[rbznna_KG2] money NULL,
	[rbznna_KG3] money NULL,
	[rbznna_KG4] money NULL,
	[rbznna_KGD] money NULL,
	[rbznna_KIF] money NULL,
	[rbznna_KIN] money NULL,
	[rbznna_KO] money NULL,
	[rbznna_KPN] money NULL,
	[rbznna_N] money NULL,
	[rbznna_UwagaJST] nvarchar(max) NULL,
	[rbznna_ZO] money NULL,
	[rbznna_ZPZ] money NULL,
	[rbznna_ZSE] money NULL,
	[rbznna_spr_ID] uniqueidentifier NULL,
	[rbznna_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZNtd] (
	[rbzntd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzntd_KBC] money NULL,
	[rbzntd_KBK] money NULL,
	[rbzntd_KFP] money NULL,
	[rbzntd_KG1] money NULL,
	[rbzntd_KG2] money NULL,
	[rbzntd_KG3] money NULL,
	[rbzntd_KG4] money NULL,
	[rbzntd_KGD] money NULL,
	[rbzntd_KIF] money NULL,
	[rbzntd_KIN] money NULL,
	[rbzntd_KO] money NULL,
	[rbzntd_KPN] money NULL,
	[rbzntd_UwagaJST] nvarchar(max) NULL,
	[rbzntd_Z] money NULL,
	[rbzntd_ZO] money NULL,
	[rbzntd_ZPZ] money NULL,
	[rbzntd_ZSE] money NULL,
	[rbzntd_spr_ID] uniqueidentifier NULL,
	[rbzntd_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZod] (
	[rbzod_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzod_UwagaJST] nvarchar(max) NULL,
	[rbzod_ZN] money NULL,
	[rbzod_ZO] money NULL,
	[rbzod_ZW] money NULL,
	[rbzod_spr_ID] uniqueidentifier NULL,
	[rbzod_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZpg] (
	[rbzpg_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzpg_FP] money NULL,
	[rbzpg_G1] money NULL,
	[rbzpg_G2] money NULL,
	[rbzpg_G3] money NULL,
	[rbzpg_G4] money NULL,
	[rbzpg_O] money NULL,
	[rbzpg_PP] money NULL,
	[rbzpg_SP] money NULL,
	[rbzpg_UwagaJST] nvarchar(max) NULL,
	[rbzpg_spr_ID] uniqueidentifier NULL,
	[rbzpg_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZpw] (
	[rbzpw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzpw_DE] money NULL,
	[rbzpw_DW] money NULL,
	[rbzpw_LP] int NULL,
	[rbzpw_RodzajInstrumentu_slo_ID] uniqueidentifier NULL,
	[rbzpw_WN] money NULL,
	[rbzpw_Waluta_slo_ID] uniqueidentifier NULL,
	[rbzpw_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZtd] (
	[rbztd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbztd_KBC] money NULL,
	[rbztd_KBK] money NULL,
	[rbztd_KFP] money NULL,
	[rbztd_KG1] money NULL,
	[rbztd_KG2] money NULL,
	[rbztd_KG3] money NULL,
	[rbztd_KG4] money NULL,
	[rbztd_KGD] money NULL,
	[rbztd_KIF] money NULL,
	[rbztd_KIN] money NULL,
	[rbztd_KO] money NULL,
	[rbztd_KPN] money NULL,
	[rbztd_KSP] money NULL,
	[rbztd_UwagaJST] nvarchar(max) NULL,
	[rbztd_Z] money NULL,
	[rbztd_ZIF] money NULL,
	[rbztd_ZIP] money NULL,
	[rbztd_ZO] money NULL,
	[rbztd_ZPZ] money NULL,
	[rbztd_ZSE] money NULL,
	[rbztd_spr_ID] uniqueidentifier NULL,
	[rbztd_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZtk] (
	[rbztk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbztk_BK] money NULL,
	[rbztk_INF] money NULL,
	[rbztk_IP] money NULL,
	[rbztk_O] money NULL,
	[rbztk_PN] money NULL,
	[rbztk_PW] money NULL,
	[rbztk_UwagaJST] nvarchar(max) NULL,
	[rbztk_WZ] money NULL,
	[rbztk_spr_ID] uniqueidentifier NULL,
	[rbztk_sw_ID] uniqueidentifier NULL,
	[rbztk_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_RbZzk] (
	[rbzzk_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzzk_O] money NULL,
	[rbzzk_UwagaJST] nvarchar(max) NULL,
	[rbzzk_spr_ID] uniqueidentifier NULL,
	[rbzzk_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_RbZzu] (
	[rbzzu_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbzzu_BCzyUjeto_slo_ID] uniqueidentifier NULL,
	[rbzzu_BDK] money NULL,
	[rbzzu_BDP] money NULL,
	[rbzzu_BDZ] money NULL,
	[rbzzu_BWN] money NULL,
	[rbzzu_ICzyUjeto_slo_ID] uniqueidentifier NULL,
	[rbzzu_IDK] money NULL,
	[rbzzu_IDP] money NULL,
	[rbzzu_IDZ] money NULL,
	[rbzzu_IWN] money NULL,
	[rbzzu_LP] int NULL,
	[rbzzu_UwagaJST] nvarchar(max) NULL,
	[rbzzu_spr_ID] uniqueidentifier NULL,
	[rbzzu_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SP1la] (
	[sp1la_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sp1la_BrakStawki] bit NULL DEFAULT 0,
	[sp1la_Opis] nvarchar(max) NULL,
	[sp1la_P] money NULL,
	[sp1la_RoznaStawka] bit NULL DEFAULT 0,
	[sp1la_S] money NULL,
	[sp1la_Symbol] nvarchar(255) NULL,
	[sp1la_Uszczeg] bit NULL DEFAULT 0,
	[sp1la_UwagaJST] nvarchar(max) NULL,
	[sp1la_Z] money NULL,
	[sp1la_spr_ID] uniqueidentifier NULL,
	[sp1la_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SP1na] (
	[sp1na_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sp1na_BrakStawki] bit NULL DEFAULT 0,
	[sp1na_Opis] nvarchar(max) NULL,
	[sp1na_P] money NULL,
	[sp1na_RoznaStawka] bit NULL DEFAULT 0,
	[sp1na_S] money NULL,
	[sp1na_Symbol] nvarchar(255) NULL,
	[sp1na_Uszczeg] bit NULL DEFAULT 0,
	[sp1na_UwagaJST] nvarchar(max) NULL,
	[sp1na_Z] money NULL,
	[sp1na_spr_ID] uniqueidentifier NULL,
	[sp1na_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SP1ra] (
	[sp1ra_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sp1ra_BrakStawki] bit NULL DEFAULT 0,
	[sp1ra_Opis] nvarchar(max) NULL,
	[sp1ra_P] money NULL,
	[sp1ra_RoznaStawka] bit NULL DEFAULT 0,
	[sp1ra_S] money NULL,
	[sp1ra_Symbol] nvarchar(255) NULL,
	[sp1ra_Uszczeg] bit NULL DEFAULT 0,
	[sp1ra_UwagaJST] nvarchar(max) NULL,
	[sp1ra_Z] money NULL,
	[sp1ra_spr_ID] uniqueidentifier NULL,
	[sp1ra_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SP1u] (
	[sp1u_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sp1u_DataPodjecia] datetime NULL,
	[sp1u_NrUchwaly] nvarchar(255) NULL,
	[sp1u_Opis] nvarchar(max) NULL,
	[sp1u_Organ] nvarchar(255) NULL,
	[sp1u_PozDzUrzWoj] int NULL,
	[sp1u_RokDzUrzWoj] int NULL,
	[sp1u_Symbol] nvarchar(255) NULL,
	[sp1u_Uszczeg] bit NULL DEFAULT 0,
	[sp1u_UwagaJST] nvarchar(max) NULL,
	[sp1u_WKDzUrzWoj] nvarchar(255) NULL,
	[sp1u_WSprawie] nvarchar(max) NULL,
	[sp1u_spr_ID] uniqueidentifier NULL,
	[sp1u_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_Sprawozdanie] (
	[spr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[spr_AgrJednostki_slo_ID] uniqueidentifier NULL,
	[spr_ConstID] uniqueidentifier NULL,
	[spr_DataLikwidacjiJednostki] datetime NULL,
	[spr_DataOstatniegoWyslaniaGus] datetime NULL,
	[spr_DataOstatniegoWyslaniaTrezor] datetime NULL,
	[spr_DataSprawozdania] datetime NULL,
	[spr_DataWyslaniaDoRIO] datetime NULL,
	[spr_DataWyslaniaGus] datetime NULL,
	[spr_DataWyslaniaJST] datetime NULL,
	[spr_DataWyslaniaRIO] datetime NULL,
	[spr_DataWyslaniaTrezor] datetime NULL,
	[spr_DataZmUmiejscPodpisow] datetime NULL,
	[spr_DostepneGrupyParagrafow] bit NULL DEFAULT 0,
	[spr_DysponentDotacji_jst_ID] uniqueidentifier NULL,
	[spr_Jednostkowe] bit NULL DEFAULT 0,
	[spr_LiczbaPodpisow] int NULL,
	[spr_NrRefTrezor] nvarchar(255) NULL,
	[spr_PodpisWiazacyPrawnie] bit NULL DEFAULT 0,
	[spr_PodpisaneElektronicznie] bit NULL DEFAULT 0,
	[spr_PodpisyWSystemie] bit NULL DEFAULT 0,
	[spr_Potwierdzone] bit NULL DEFAULT 0,
	[spr_RodzajZadania_slo_ID] uniqueidentifier NULL,
	[spr_StatusAtrybut] bigint NULL,
	[spr_StatusTrezor] nvarchar(255) NULL,
	[spr_Status_slo_ID] uniqueidentifier NULL,
	[spr_SymbolJOP_slo_ID] uniqueidentifier NULL,
	[spr_SymbolPozabud_slo_ID] uniqueidentifier NULL,
	[spr_TrezorWyslaneZPodpisem] bit NULL DEFAULT 0,
	[spr_TypSprawozdania_slo_ID] uniqueidentifier NULL,
	[spr_UwagaJST] nvarchar(max) NULL,
	[spr_UwagaRIO] nvarchar(max) NULL,
	[spr_UwagaWPozycjach] bit NULL DEFAULT 0,
	[spr_Wersja] int NULL,
	[spr_WyeksportowanyXml] varbinary(max) NULL,
	[spr_ZmUmiejscPodpisowUzytkownik] nvarchar(255) NULL,
	[spr_Znacznik] nvarchar(255) NULL,
	[spr_ZnacznikZweryfikowany] bit NULL DEFAULT 0,
	[spr_dz_ID] uniqueidentifier NULL,
	[spr_jst_ConstID] uniqueidentifier NULL,
	[spr_jst_ID] uniqueidentifier NULL,
	[spr_oks_ID] uniqueidentifier NULL,
	[spr_roz_ID] uniqueidentifier NULL,
	[spr_typ] nvarchar(255) NULL,
	[spr_czesc] nvarchar(255) NULL,
	[spr_StanNa] datetime NULL,
	[spr_OdpowiedzJST] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sb_SprawozdanieFinansowe] (
	[sf_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sf_B] money NULL,
	[sf_Opis] nvarchar(max) NULL,
	[sf_P] money NULL,
	[sf_Symbol] nvarchar(255) NULL,
	[sf_Uszczeg] bit NULL DEFAULT 0,
	[sf_UwagaJST] nvarchar(max) NULL,
	[sf_spr_ID] uniqueidentifier NULL,
	[sf_sw_ID] uniqueidentifier NULL,
	[sf_UwagaRIO] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sb_SprawozdanieFinansoweUzupelnienie] (
	[sfu_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sfu_Opis] nvarchar(max) NULL,
	[sfu_Symbol] nvarchar(255) NULL,
	[sfu_UwagaJST] nvarchar(max) NULL,
	[sfu_Wartosc] money NULL,
	[sfu_spr_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SprawozdanieFinansoweUzupelnienieStale] (
	[sfus_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sfus_UwagaJST] nvarchar(max) NULL,
	[sfus_Wartosc] money NULL,
	[sfus_spr_ID] uniqueidentifier NULL,
	[sfus_sw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sb_SprawozdaniePdf] (
	[spdf_spr_ID] uniqueidentifier NOT NULL PRIMARY KEY,
	[spdf_Dane] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[sb_SprawozdaniePodpisXades_] (
	[sprp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sprp_VerificationData] varbinary(max) NULL,
	[sprp_SignatureName] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sb_SzablonImportu] (
	[ssi_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ssi_Kod] nvarchar(255) NULL,
	[ssi_Nazwa] nvarchar(255) NULL,
	[ssi_Szablon] nvarchar(max) NULL,
	[si_CzyWzorcowy] nvarchar(255) NULL,
	[ssi_Wzorzec_ssi_ID] uniqueidentifier NULL,
	[ssi_TypSprawozdania_slo_ID] uniqueidentifier NULL,
	[ssi_CzyWzorcowy] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[sb_Szczegoly] (
	[szcz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[szcz_spr_ID] uniqueidentifier NULL,
	[szcz_Dane] image NULL
)
GO

CREATE TABLE [dbo].[sid_ok_SzablonImportuDanychKontrolnych] (
	[sid_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sid_Kod] nvarchar(255) NULL,
	[sid_Nazwa] nvarchar(255) NULL,
	[sid_Szablon] nvarchar(max) NULL,
	[sid_TypDanejKontrolnej_slo_ID] uniqueidentifier NULL,
	[sid_Wzorzec_sid_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_AlgorytmDefinicja] (
	[alg_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[alg_Grupa_slo_ID] uniqueidentifier NULL,
	[alg_Identyfikator_ID] uniqueidentifier NULL,
	[alg_KolejnoscKorekty] int NULL,
	[alg_Korekta_alg_ID] uniqueidentifier NULL,
	[alg_Opis] nvarchar(max) NULL,
	[alg_Nazwa] nvarchar(255) NULL,
	[alg_Kod] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sub_AlgorytmParametr] (
	[alp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[alp_alg_ID] uniqueidentifier NULL,
	[alp_sprm_ID] uniqueidentifier NULL,
	[alp_CzyDoAgregacji] bit NULL DEFAULT 0,
	[alp_rokBazowy] int NULL
)
GO

CREATE TABLE [dbo].[sub_CzescSubwencjiDefinicja] (
	[czs_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[czs_szd_ID] uniqueidentifier NULL,
	[czs_sub_ID] uniqueidentifier NULL,
	[czs_dz_ID] uniqueidentifier NULL,
	[czs_par_ID] uniqueidentifier NULL,
	[czs_roz_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_CzescSubwencjiRealizacja] (
	[cre_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[cre_sur_ID] uniqueidentifier NULL,
	[cre_czs_ID] uniqueidentifier NULL,
	[cre_Kwota] money NULL,
	[cre_KwotaDobrowolnegoZwrotu] money NULL,
	[cre_Uwagi] nvarchar(max) NULL,
	[cre_DataUtworzenia] datetime NULL
)
GO

CREATE TABLE [dbo].[sub_KwotaSubwencjiDefinicja] (
	[ksd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ks_czs_ID] uniqueidentifier NULL,
	[ks_Nazwa] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sub_KwotaSubwencjiRealizacja] (
	[kwr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[kwr_cre_ID] uniqueidentifier NULL,
	[kwr_ksd_ID] uniqueidentifier NULL,
	[kwr_Kwota] money NULL
)
GO

CREATE TABLE [dbo].[sub_ParametrDefinicja] (
	[sprm_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sprm_Nazwa] nvarchar(255) NULL,
	[sprm_Grupa_slo_ID] uniqueidentifier NULL,
	[sprm_Opis] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[sub_ParametrWartosc] (
	[pwa_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pwa_Wartosc] money NULL,
	[pwa_jst_Const_ID] uniqueidentifier NULL,
	[pwa_jst_ID] uniqueidentifier NULL,
	[pwa_sprm_ID] uniqueidentifier NULL,
	[pwa_rok_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_Pismo] (
	[psm_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[psm_Numer] nvarchar(255) NULL,
	[psm_Zalacznik_tmp_ID] uniqueidentifier NULL,
	[psm_tmp_ID] uniqueidentifier NULL,
	[psm_rok_ID] uniqueidentifier NULL,
	[psm_Typ] int NULL,
	[psm_DataWygenerowania] datetime NULL
)
GO

CREATE TABLE [dbo].[sub_Rata] (
	[rat_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rat_CzyNaleznosc] bit NULL DEFAULT 0,
	[rat_DataPlanowanejRealizacji] datetime NULL,
	[rat_DataWprowadzenia] datetime NULL,
	[rat_Identyfikator_ID] uniqueidentifier NULL,
	[rat_KolejnoscKorekty] int NULL,
	[rat_Kwota] money NULL,
	[rat_rer_ID] uniqueidentifier NULL,
	[rat_KwotaSuma] money NULL,
	[rat_Decyzja_psm_ID] uniqueidentifier NULL,
	[rat_NumerRaty] int NULL,
	[rat_CzyWPaczce] bit NULL DEFAULT 0,
	[rat_KwotaWlasciwa] money NULL
)
GO

CREATE TABLE [dbo].[sub_RataSzablon] (
	[sza_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sza_szd_ID] uniqueidentifier NULL,
	[sza_NrKolejnejRaty] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sub_RataSzablonDefinicja] (
	[szd_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY
)
GO

CREATE TABLE [dbo].[sub_RezerwaCel] (
	[cel_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[cel_rer_ID] uniqueidentifier NULL,
	[cel_ced_ID] uniqueidentifier NULL,
	[cel_Kwota] money NULL,
	[cel_NumerCelu] int NULL
)
GO

CREATE TABLE [dbo].[sub_RezerwaCelDefinicja] (
	[ced_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[ced_Nazwa] nvarchar(255) NULL,
	[ced_rok_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_RezerwaDefinicja] (
	[rez_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rez_NazwaRezerwy] nvarchar(255) NULL,
	[rez_rok_ID] uniqueidentifier NULL,
	[rez_CzyCzescRekompensujaca] bit NULL DEFAULT 0,
	[rez_NazwaIkony] nvarchar(255) NULL,
	[rez_CzyDodatkoweSrodkiOswiata] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[sub_RezerwaPodzial] (
	[rep_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rep_Tytul] nvarchar(255) NULL,
	[rep_rez_ID] uniqueidentifier NULL,
	[rep_DataUtworzenia] datetime NULL,
	[rep_Kwota] money NULL,
	[rep_PodstawaPrawna] nvarchar(max) NULL,
	[rep_Kryterium] nvarchar(255) NULL,
	[rep_psm_ID] uniqueidentifier NULL,
	[rep_dz_ID] uniqueidentifier NULL,
	[rep_roz_ID] uniqueidentifier NULL,
	[rep_par_ID] uniqueidentifier NULL,
	[rep_dz_Symbol] nvarchar(255) NULL,
	[rep_roz_Symbol] nvarchar(255) NULL,
	[rep_par_Symbol] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[sub_RezerwaPodzialTyp] (
	[rpo_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rpo_rep_ID] uniqueidentifier NULL,
	[rpo_typJST_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_RezerwaRealizacja] (
	[rer_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rer_DataPrzyznania] datetime NULL,
	[rer_Kwota] money NULL,
	[rer_NumerDecyzjiZewnetrznej] nvarchar(255) NULL,
	[rer_cre_ID] uniqueidentifier NULL,
	[rer_jst_Const_ID] uniqueidentifier NULL,
	[rer_jst_ID] uniqueidentifier NULL,
	[rer_psm_ID] uniqueidentifier NULL,
	[rer_pwa_ID] uniqueidentifier NULL,
	[rer_rep_ID] uniqueidentifier NULL,
	[rer_sur_ID] uniqueidentifier NULL,
	[rer_DataDecyzjiZewnetrznej] datetime NULL,
	[rer_Saldo] money NULL,
	[rer_KwotaSumaCzesci] money NULL,
	[rer_KwotaSuma] money NULL
)
GO

CREATE TABLE [dbo].[sub_Rok] (
	[rok_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rok_Wartosc] int NULL
)
GO

CREATE TABLE [dbo].[sub_SubwencjaDefinicja] (
	[sub_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sub_rok_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_SubwencjaRealizacja] (
	[sur_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sur_padr_ID] uniqueidentifier NULL,
	[sur_jst_ID] uniqueidentifier NULL,
	[sur_Kwota] money NULL
)
GO

CREATE TABLE [dbo].[sub_SubwencjaRezerwa] (
	[sre_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sre_rez_ID] uniqueidentifier NULL,
	[sre_czs_ID] uniqueidentifier NULL,
	[sre_sub_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[sub_SzablonyImportow] (
	[sim_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sim_Nazwa] nvarchar(255) NULL,
	[sim_sprm_ID] uniqueidentifier NULL,
	[sim_Wzorzec_sim_ID] uniqueidentifier NULL,
	[sim_CzyWzorcowy] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Template] (
	[tem_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[tem_Name] nvarchar(255) NULL,
	[tem_Description] nvarchar(255) NULL,
	[tem_grpID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[TemplateGroup] (
	[tgr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[tgr_Name] nvarchar(255) NULL,
	[tgr_Description] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[uch_Budzet] (
	[bud_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[bud_Atrybut] bigint NULL,
	[bud_DataStworzenia] datetime NULL,
	[bud_Nazwa] nvarchar(255) NULL,
	[bud_Rok] int NULL,
	[bud_Uwaga] nvarchar(max) NULL,
	[bud_jst_ConstID] uniqueidentifier NULL,
	[bud_jst_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_czRegulacyjna] (
	[czr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[czr_Wartosc] nvarchar(max) NULL,
	[czr_crs_ID] uniqueidentifier NULL,
	[czr_pl_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_czRegulacyjnaSlownik] (
	[crs_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[crs_DataDo] datetime NULL,
	[crs_DataOd] datetime NULL,
	[crs_Nazwa] nvarchar(255) NULL,
	[crs_Typ_slo_ID] uniqueidentifier NULL,
	[crs_mslo_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_Objasnienie] (
	[obj_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[obj_CzystaZawartosc] nvarchar(max) NULL,
	[obj_Zawartosc] nvarchar(max) NULL,
	[obj_pl_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_Plan] (
	[pl_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pl_Atrybut] bigint NULL,
	[pl_ConstID] uniqueidentifier NULL,
	[pl_DataPismaSOP] datetime NULL,
	[pl_DataPodjecia] datetime NULL,
	[pl_DataPrzekKolegiantowi] datetime NULL,
	[pl_DataRozstrzygniecia] datetime NULL,
	[pl_DataTerminNadzoru] datetime NULL,
	[pl_DataWejscia] datetime NULL,
	[pl_DataWplywu] datetime NULL,
	[pl_DataWszczeciaPostepowania] datetime NULL,
	[pl_DataWyslaniaJST] datetime NULL,
	[pl_DataWyslaniaRIO] datetime NULL,
	[pl_Dochod] money NULL,
	[pl_Dotyczy_pl_ID] uniqueidentifier NULL,
	[pl_Kategoria_slo_ID] uniqueidentifier NULL,
	[pl_KolegiantPodpisujacyOcene] nvarchar(255) NULL,
	[pl_Kolejnosc] int NULL,
	[pl_LiczbaPodpisow] int NULL,
	[pl_Numer] nvarchar(255) NULL,
	[pl_NumerKolejnyZRej] nvarchar(255) NULL,
	[pl_NumerPismaSOP] nvarchar(255) NULL,
	[pl_NumerRozstrzygniecia] nvarchar(255) NULL,
	[pl_NumerUchwalyKolegium] nvarchar(255) NULL,
	[pl_Opis] nvarchar(max) NULL,
	[pl_Organ_slo_ID] uniqueidentifier NULL,
	[pl_OstRokLimituWydatkowWPF] int NULL,
	[pl_OstRokPrognozyDluguWPF] int NULL,
	[pl_PelnaSzczegolowosc] bit NULL DEFAULT 0,
	[pl_PodpisWiazacyPrawnie] bit NULL DEFAULT 0,
	[pl_PodpisaneElektronicznie] bit NULL DEFAULT 0,
	[pl_PodstawaPrawnaProcNaprawczejWPF] uniqueidentifier NULL,
	[pl_Potwierdzony] bit NULL DEFAULT 0,
	[pl_Przychod] money NULL,
	[pl_Rok] int NULL,
	[pl_Rozchod] money NULL,
	[pl_StatusAtrybut] bigint NULL,
	[pl_Status_slo_ID] uniqueidentifier NULL,
	[pl_Typ_slo_ID] uniqueidentifier NULL,
	[pl_UwagaRio] nvarchar(max) NULL,
	[pl_WSprawie] nvarchar(max) NULL,
	[pl_Wersja] int NULL,
	[pl_WyborSredniejData] datetime NULL,
	[pl_WyborSredniejNumer] nvarchar(255) NULL,
	[pl_WyborSredniejSiedmioletniej] bit NULL DEFAULT 0,
	[pl_Wydatek] money NULL,
	[pl_WyeksportowanyXml] varbinary(max) NULL,
	[pl_WynikNadzoru_slo_ID] uniqueidentifier NULL,
	[pl_WynikOpiniowania_slo_ID] uniqueidentifier NULL,
	[pl_Zalaczniki] bigint NULL,
	[pl_jstConstID] uniqueidentifier NULL,
	[pl_jst_ID] uniqueidentifier NULL,
	[pl_rzp_ID] uniqueidentifier NULL,
	[pl_udp_ID] uniqueidentifier NULL,
	[pl_UwagaJst] nvarchar(max) NULL,
	[pl_UkladWykonawczy_pl_IDOut] uniqueidentifier NULL,
	[pl_ZalacznikDruk] int NULL,
	[pl_ParametryWydruku] nvarchar(max) NULL,
	[pl_PodpisWiazacyPrawnieOpis] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[uch_Pozycja] (
	[poz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[poz_Atrybut] bigint NULL,
	[poz_Czesc_slo_ID] uniqueidentifier NULL,
	[poz_Dzial] nvarchar(255) NULL,
	[poz_FinPar] nvarchar(255) NULL,
	[poz_Finansowanie_slo_ID] uniqueidentifier NULL,
	[poz_Grupa] nvarchar(255) NULL,
	[poz_GrupaRozp] nvarchar(255) NULL,
	[poz_Kolejnosc] int NULL,
	[poz_Paragraf] nvarchar(255) NULL,
	[PoZmianie] money NULL,
	[PrzedZmiana] money NULL,
	[poz_Rozdzial] nvarchar(255) NULL,
	[poz_Szczegolowosc] bigint NULL,
	[poz_TypPozycjiPlanuJPB] uniqueidentifier NULL,
	[poz_Typ_slo_ID] uniqueidentifier NULL,
	[poz_Wartosc] money NULL,
	[WynikaZPoprzedniego] bit NULL,
	[poz_dz_ID] uniqueidentifier NULL,
	[poz_fp_ID] uniqueidentifier NULL,
	[poz_gp_ID] uniqueidentifier NULL,
	[poz_gpr_ID] uniqueidentifier NULL,
	[poz_jst_ConstID] uniqueidentifier NULL,
	[poz_jst_ID] uniqueidentifier NULL,
	[poz_par_ID] uniqueidentifier NULL,
	[poz_pl_ID] uniqueidentifier NULL,
	[poz_roz_ID] uniqueidentifier NULL,
	[poz_tyt_ID] uniqueidentifier NULL,
	[poz_zfi_ID] uniqueidentifier NULL,
	[poz_UwagaJst] nvarchar(max) NULL,
	[poz_UwagaRio] nvarchar(max) NULL,
	[poz_RokRozpoczecia] int NULL,
	[poz_RokZakonczenia] int NULL,
	[poz_zad_ID] uniqueidentifier NULL,
	[poz_ObszarInterwencjiID] uniqueidentifier NULL,
	[poz_ProgramID] uniqueidentifier NULL,
	[poz_PriorytetID] uniqueidentifier NULL,
	[poz_DzialanieID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_PozycjaInformatora] (
	[pinf_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pinf_Filtr] nvarchar(max) NULL,
	[pinf_Symbol] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[uch_ProgDlWzorzec] (
	[pdw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pdw_RokOd] int NULL,
	[pdw_RokDo] int NULL
)
GO

CREATE TABLE [dbo].[uch_ProgDlWzorzecPozycja] (
	[pdwp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pdwp_Formula] nvarchar(max) NULL,
	[pdwp_FormulaPrognozy] nvarchar(max) NULL,
	[pdwp_FormulaWykonania] nvarchar(max) NULL,
	[pdwp_Pozycja] nvarchar(255) NULL,
	[pdwp_TylkoOdczyt] bit NULL DEFAULT 0,
	[pdwp_Weryfikowany] bit NULL DEFAULT 0,
	[pdwp_Wyliczany] bit NULL DEFAULT 0,
	[pdwp_Wymagane] bit NULL DEFAULT 0,
	[pdwp_Wyszczegolnienie] nvarchar(max) NULL,
	[pdwp_pdw_ID] uniqueidentifier NULL,
	[pdwp_Kolejnosc] int NULL,
	[pdwp_Format] nvarchar(255) NULL,
	[pdwp_Sekcja] nvarchar(255) NULL,
	[pdwp_Poziom] int NULL
)
GO

CREATE TABLE [dbo].[uch_PrognozaDluguNaglowek] (
	[pdn_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pdn_AutoPrzelczanie] bit NULL DEFAULT 0,
	[pdn_Opis] nvarchar(max) NULL,
	[pdn_RokBazowy] int NULL,
	[pdn_RokMaksimum] int NULL,
	[pdn_RokMinimum] int NULL,
	[pdn_TylkoWymagalne] bit NULL DEFAULT 0,
	[pdn_pwd_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_PrognozaDluguPozycja] (
	[pdl_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pdl_Wykonanie03] money NULL,
	[pdl_Wykonanie02] money NULL,
	[pdl_Wykonanie01] money NULL,
	[pdl_Prognoza00] money NULL,
	[pdl_Prognoza01] money NULL,
	[pdl_Prognoza02] money NULL,
	[pdl_Prognoza03] money NULL,
	[pdl_Prognoza04] money NULL,
	[pdl_Prognoza05] money NULL,
	[pdl_Prognoza06] money NULL,
	[pdl_Prognoza07] money NULL,
	[pdl_Prognoza08] money NULL,
	[pdl_Prognoza09] money NULL,
	[pdl_Prognoza10] money NULL,
	[pdl_Prognoza11] money NULL,
	[pdl_Prognoza12] money NULL,
	[pdl_Prognoza13] money NULL,
	[pdl_Prognoza14] money NULL,
	[pdl_Prognoza15] money NULL,
	[pdl_Prognoza16] money NULL,
	[pdl_Prognoza17] money NULL,
	[pdl_Prognoza18] money NULL,
	[pdl_Prognoza19] money NULL,
	[pdl_Prognoza20] money NULL,
	[pdl_pdwp_ID] uniqueidentifier NULL,
	[pdl_pdn_ID] uniqueidentifier NULL,
	[pdl_Prognoza] money NULL,
	[pdl_Wykonanie] money NULL
)
GO

CREATE TABLE [dbo].[uch_Program] (
	[pro_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pro_Cel] nvarchar(max) NULL,
	[pro_Limit] money NULL,
	[pro_Nazwa] nvarchar(255) NULL,
	[pro_Opis] nvarchar(max) NULL,
	[pro_RokDo] int NULL,
	[pro_RokOd] int NULL,
	[pro_jst_ConstID] uniqueidentifier NULL,
	[pro_jst_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_Przedsiewziecie] (
	[pds_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[pds_Cel] nvarchar(max) NULL,
	[pds_DataOstAktualizacji] datetime NULL,
	[pds_DataUtworzenia] datetime NULL,
	[pds_JO_jst_ConstID] uniqueidentifier NULL,
	[pds_JO_jst_ID] uniqueidentifier NULL,
	[pds_Kategoria_slo_ID] uniqueidentifier NULL,
	[pds_Limit] money NULL,
	[pds_Nazwa] nvarchar(255) NULL,
	[pds_Opis] nvarchar(max) NULL,
	[pds_RokDo] int NULL,
	[pds_RokOd] int NULL,
	[pds_RokZamkniecia] int NULL,
	[pds_Symbol] nvarchar(255) NULL,
	[pds_jst_ConstID] uniqueidentifier NULL,
	[pds_jst_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_RokBazowyWPF] (
	[rbwpf_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rbwpf_Rok] int NULL
)
GO

CREATE TABLE [dbo].[uch_RokBudzetowy] (
	[rb_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rb_Rok] int NULL
)
GO

CREATE TABLE [dbo].[uch_Rozporzadzenie] (
	[rzp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rzp_DataDo] datetime NULL,
	[rzp_Symbol] nvarchar(255) NULL,
	[rzp_Opis] nvarchar(max) NULL,
	[rzp_DataOd] datetime NULL
)
GO

CREATE TABLE [dbo].[uch_RozpWPFWzr] (
	[rwz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[rwz_rzp_ID] uniqueidentifier NULL,
	[rwz_wpfw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_SzczegolowoscZalacznikow] (
	[sz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[sz_Nadkategoria_slo_ID] uniqueidentifier NULL,
	[sz_Zalacznik_slo_ID] uniqueidentifier NULL,
	[sz_WypelnianeKolumny] bigint NULL,
	[sz_udp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_SzczegolowoscZalacznikowWzor] (
	[zw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[zw_UchwalyPelnaSzczegolowosc] bit NULL DEFAULT 0,
	[zw_Nadkategoria_slo_ID] uniqueidentifier NULL,
	[zw_Zalacznik_slo_ID] uniqueidentifier NULL,
	[zw_DostepneKolumny] bigint NULL,
	[zw_DomyslneKolumny] bigint NULL,
	[zw_WymaganeKolumny] bigint NULL,
	[zw_DopuszczalneKolumny] bigint NULL
)
GO

CREATE TABLE [dbo].[uch_Tekst] (
	[txt_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[txt_zawartosc] nvarchar(max) NULL,
	[txt_pl_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_UkladDokumentowPlanistycznych] (
	[udp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[udp_UchwalyPelnaSzczegolowosc] bit NULL DEFAULT 0,
	[udp_UzyjGrupSystemowych] bit NULL DEFAULT 0,
	[udp_jst_ID] uniqueidentifier NULL,
	[udp_jst_ConstID] uniqueidentifier NULL,
	[udp_DataOd] datetime NULL,
	[udp_DataDo] datetime NULL,
	[udp_PoziomSystemu_slo_ID] uniqueidentifier NULL,
	[udp_TypUkladuDokPlanistycznych_slo_ID] uniqueidentifier NULL,
	[udp_GrupyWPlanachFinansowych] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[uch_UkladZalacznika] (
	[uzl_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[uzl_pl_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_WPF] (
	[wpf_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpf_Opis] nvarchar(max) NULL,
	[wpf_OstRokLimituWydatkow] smallint NULL,
	[wpf_OstRokPrognozyDlugu] smallint NULL,
	[wpf_Typ_wpf_slo_ID] uniqueidentifier NULL,
	[wpf_plan_ID] uniqueidentifier NULL,
	[wpf_wpfw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPozycja] (
	[wpfp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpfp_Plan3Kwartal01] money NULL,
	[wpfp_PoprzPlan3Kwartal01] money NULL,
	[wpfp_PoprzPrzewidywaneWykonanie01] money NULL,
	[wpfp_PoprzWykonanie02] money NULL,
	[wpfp_PoprzWykonanie03] money NULL,
	[wpfp_PoprzWykonanie04] money NULL,
	[wpfp_PoprzWykonanie05] money NULL,
	[wpfp_PoprzWykonanie06] money NULL,
	[wpfp_PoprzWykonanie07] money NULL,
	[wpfp_PrzewidywaneWykonanie01] money NULL,
	[wpfp_Wykonanie02] money NULL,
	[wpfp_Wykonanie03] money NULL,
	[wpfp_Wykonanie04] money NULL,
	[wpfp_Wykonanie05] money NULL,
	[wpfp_Wykonanie06] money NULL,
	[wpfp_Wykonanie07] money NULL,
	[wpfp_wpf_ID] uniqueidentifier NULL,
	[wpfp_wpfpw_ID] uniqueidentifier NULL,
	[wpfp_Wykon] nvarchar(255) NULL,
	[wpfp_Plan] money NULL,
	[wpfp_Przewid] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPozycjaRok] (
	[wpfr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpfr_wpfp_ID] uniqueidentifier NULL,
	[wpfr_Rok] smallint NULL,
	[wpfr_Prognoza] money NULL,
	[wpfr_PoprzPrognoza] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPozycjaSymulacji] (
	[wpps_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpps_wpppw_ID] uniqueidentifier NULL,
	[wpps_Rodzaj_slo_ID] uniqueidentifier NULL,
	[wpps_JestPoprzWersja] nvarchar(255) NULL,
	[wpps_wpfpw_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPozycjaSymulacjiRok] (
	[wppsr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wppsr_wpps_ID] uniqueidentifier NULL,
	[wppsr_Rok] smallint NULL,
	[wppsr_Wartosc] money NULL,
	[wppsr_PoprzWartosc] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPozycjaWzorca] (
	[wpfpw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpfpw_wpfw_ID] uniqueidentifier NULL,
	[wpfpw_Symbol] nvarchar(255) NULL,
	[wpfpw_Formula] nvarchar(max) NULL,
	[wpfpw_Lp] nvarchar(255) NULL,
	[wpfpw_Wyszczegolnienie] nvarchar(max) NULL,
	[wpfpw_Wymagane] bit NULL DEFAULT 0,
	[wpfpw_Kolejnosc] int NULL,
	[wpfpw_Format] nvarchar(255) NULL,
	[wpfpw_Wyliczany] bit NULL DEFAULT 0,
	[wpfpw_Weryfikowany] bit NULL DEFAULT 0,
	[wpfpw_TylkoOdczyt] bit NULL DEFAULT 0,
	[wpfpw_MaPodrzedne] bit NULL DEFAULT 0,
	[wpfpw_KategoriaPodrzednych] bigint NULL,
	[wpfpw_StylWiersza] nvarchar(255) NULL,
	[wpfpw_DotyczyWskSplaty] bit NULL DEFAULT 0,
	[wpfpw_Ma3Poziomy] bit NULL DEFAULT 0,
	[wpfpw_FormulaOpis] nvarchar(max) NULL,
	[wpfpw_NieDrukowac] bit NULL DEFAULT 0,
	[wpfpw_Niedostepny] bit NULL DEFAULT 0,
	[wpfpw_WypelniaSieDlaLat] nvarchar(255) NULL,
	[wpfpw_Grupa] int NULL,
	[wpfpw_Techniczny] int NULL,
	[wpfpw_Opis] nvarchar(max) NULL,
	[wpfpw_MozliwaEdycja] bit NULL DEFAULT 0,
	[wpfpw_WplywaNaPozycje] nvarchar(255) NULL,
	[wpfpw_WyszczegolnienieHtml] nvarchar(max) NULL,
	[wpfpw_Ukryty] bit NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[uch_WPFPrzedsiewziecia] (
	[wpp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpp_plan_ID] uniqueidentifier NULL,
	[wpp_wpfw_ID] uniqueidentifier NULL,
	[wpp_Opis] nvarchar(max) NULL,
	[wpp_OstRokLimituWydatkow] smallint NULL,
	[wpp_ZalacznikZmieniany_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPrzedsiewzieciaPozycja] (
	[wppp_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wppp_wpp_ID] uniqueidentifier NULL,
	[wppp_wpfpw_ID] uniqueidentifier NULL,
	[wppp_Naklady] money NULL,
	[wppp_Limit] money NULL,
	[wppp_PoprzNaklady] money NULL,
	[wppp_PoprzLimit] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPrzedsiewzieciaPozycjaRok] (
	[wppr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wppr_wppp_ID] uniqueidentifier NULL,
	[wppr_Rok] smallint NULL,
	[wppr_LimitWydatkow] money NULL,
	[wppr_PoprzLimitWydatkow] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPrzedsiewziecieWPF] (
	[wpppw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpppw_wppp_ID] uniqueidentifier NULL,
	[wpppw_pds_ID] uniqueidentifier NULL,
	[wpppw_NazwaCel] nvarchar(255) NULL,
	[wpppw_jst_ConstID] uniqueidentifier NULL,
	[wpppw_jst_Nazwa] nvarchar(255) NULL,
	[wpppw_RokOd] int NULL,
	[wpppw_RokDo] int NULL,
	[wpppw_Naklady] money NULL,
	[wpppw_LimitZobowiazan] money NULL,
	[wpppw_JestPoprzWersja] bit NULL DEFAULT 0,
	[wpppw_PoprzNaklady] money NULL,
	[wpppw_PoprzLimitZobowiazan] money NULL,
	[wpppw_Kolejnosc] int NULL,
	[wpppw_PoprzNazwaCel] money NULL,
	[wpppw_NowePrz_ID] uniqueidentifier NULL,
	[wpppw_UjeteWSymulacji] bit NULL DEFAULT 0,
	[wpppw_Limit] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPrzedsiewziecieWPFRok] (
	[wpppr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpppr_wpppw_ID] uniqueidentifier NULL,
	[wpppr_Rok] smallint NULL,
	[wpppr_LimitWydatkow] money NULL,
	[wpppr_PoprzLimitWydatkow] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFPrzejsciaWzorca] (
	[wpfprw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpfprw_wpfw_ID_1] nvarchar(255) NULL,
	[wpfprw_wpfw_ID_2] nvarchar(255) NULL,
	[wpfprw_Symbol_1] nvarchar(255) NULL,
	[wpfprw_Symbol_2] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[uch_WPFSzablonyImportowZalacznika] (
	[siz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[siz_Nazwa] nvarchar(255) NULL,
	[siz_Wzorzec_siz_ID] uniqueidentifier NULL,
	[siz_CzyWzorcowy] bit NULL DEFAULT 0,
	[siz_CzyDomyslny] bit NULL DEFAULT 0,
	[siz_Szablon] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[uch_WPFWzorzec] (
	[wpfw_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpfw_DlaTabeli] nvarchar(255) NULL,
	[wpfw_RokOd] int NULL,
	[wpfw_RokDo] int NULL,
	[wpfw_Kod] nvarchar(255) NULL,
	[wpfw_DataOd] datetime NULL,
	[wpfw_DataDo] datetime NULL,
	[wpfw_rzp_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_WPFZadanie] (
	[wppz_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wppz_wpppw_ID] uniqueidentifier NULL,
	[wppz_zad_ID] uniqueidentifier NULL,
	[wppz_Nazwa] nvarchar(255) NULL,
	[wppz_jst_ConstID] uniqueidentifier NULL,
	[wppz_jst_Nazwa] nvarchar(255) NULL,
	[wppz_RokOd] int NULL,
	[wppz_RokDo] int NULL,
	[wppz_roz_ID] uniqueidentifier NULL,
	[wppz_Rozdzial] nvarchar(255) NULL,
	[wppz_Naklady] money NULL,
	[wppz_LimitZobowiazan] money NULL,
	[wppz_JestPoprzWersja] bit NULL DEFAULT 0,
	[wppz_PoprzNaklady] money NULL,
	[wppz_PoprzLimitZobowiazan] money NULL,
	[wppz_Limit] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPFZadanieRok] (
	[wppzr_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wppzr_wppz_ID] uniqueidentifier NULL,
	[wppzr_Rok] smallint NULL,
	[wppzr_LimitWydatkow] money NULL,
	[wppzr_PoprzLimitWydatkow] money NULL
)
GO

CREATE TABLE [dbo].[uch_WPIPozycja] (
	[wpip_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[wpip_poz_ID] uniqueidentifier NULL,
	[wpip_Rok] int NULL,
	[wpip_Wartosc] money NULL,
	[wpip_Zrodlo_slo_ID] uniqueidentifier NULL,
	[wpip_zfi_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_Zadanie] (
	[zad_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[zad_Nazwa] nvarchar(255) NULL,
	[zad_Symbol] nvarchar(255) NULL,
	[zad_Opis] nvarchar(max) NULL,
	[zad_Osoba] nvarchar(255) NULL,
	[zad_JO_jst_ID] uniqueidentifier NULL,
	[zad_JO_jst_ConstID] uniqueidentifier NULL,
	[zad_jst_ID] uniqueidentifier NULL,
	[zad_jst_ConstID] uniqueidentifier NULL,
	[zad_Program_pro_ID] uniqueidentifier NULL,
	[zad_pds_ID] uniqueidentifier NULL,
	[zad_KlasyfUE_Program_pw_ID] uniqueidentifier NULL,
	[zad_KlasyfUE_Priorytet_pw_ID] uniqueidentifier NULL,
	[zad_KlasyfUE_Dzialanie_pw_ID] uniqueidentifier NULL,
	[zad_KlasyfUE_Schemat_pw_ID] uniqueidentifier NULL,
	[zad_WystWPI] bit NULL DEFAULT 0,
	[zad_WystZI] bit NULL DEFAULT 0,
	[zad_WystZU] bit NULL DEFAULT 0,
	[zad_WartoscCalkowita] money NULL,
	[zad_RokOd] int NULL,
	[zad_RokDo] int NULL,
	[zad_Typ_slo_ID] uniqueidentifier NULL,
	[zad_dz_ID] uniqueidentifier NULL,
	[zad_dzial] nvarchar(255) NULL,
	[zad_roz_ID] uniqueidentifier NULL,
	[zad_rozdzial] nvarchar(255) NULL,
	[zad_par_ID] uniqueidentifier NULL,
	[zad_paragraf] nvarchar(255) NULL,
	[zad_fp_ID] uniqueidentifier NULL,
	[zad_finpar] nvarchar(255) NULL,
	[zad_PoziomSystemu_slo_ID] uniqueidentifier NULL,
	[zad_RokZamkniecia] int NULL
)
GO

CREATE TABLE [dbo].[uch_ZaleznoscDokumentow] (
	[zdt_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[zdt_Dokument_pl_ID] uniqueidentifier NULL,
	[zdt_DokumentZwiazany_pl_ID] uniqueidentifier NULL
)
GO

CREATE TABLE [dbo].[uch_ZrodlaFinInwest] (
	[zfi_ID] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	[zfi_DataDo] datetime NULL,
	[zfi_DataOd] datetime NULL,
	[zfi_Nadrzedny_slo_ID] uniqueidentifier NULL,
	[zfi_Nazwa] nvarchar(255) NULL,
	[zfi_PoziomSystemu_slo_ID] uniqueidentifier NULL,
	[zfi_jst_ConstID] uniqueidentifier NULL,
	[zfi_jst_ID] uniqueidentifier NULL
)
GO

CREATE VIEW [dbo].[vBilansAktywa] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_BilansAktywa] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.bakt_sw_ID
GO

CREATE VIEW [dbo].[vBilansPasywa] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_BilansPasywa] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.bpas_sw_ID
GO

CREATE VIEW [dbo].[vrb28sd] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb28sd] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb28sd_sw_ID
GO

CREATE VIEW [dbo].[vrb30a1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30a1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30a1_sw_ID
GO

CREATE VIEW [dbo].[vrb30a2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30a2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30a2_sw_ID
GO

CREATE VIEW [dbo].[vrb30b1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30b1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30b1_sw_ID
GO

CREATE VIEW [dbo].[vrb30b2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30b2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30b2_sw_ID
GO

CREATE VIEW [dbo].[vrb30c] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30c] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30c_sw_ID
GO

CREATE VIEW [dbo].[vrb30d1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30d1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30d1_sw_ID
GO

CREATE VIEW [dbo].[vrb30d2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30d2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30d2_sw_ID
GO

CREATE VIEW [dbo].[vrb30sa1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sa1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sa1_sw_ID
GO

CREATE VIEW [dbo].[vrb30sa2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sa2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sa2_sw_ID
GO

CREATE VIEW [dbo].[vrb30sb1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sb1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sb1_sw_ID
GO

CREATE VIEW [dbo].[vrb30sb2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sb2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sb2_sw_ID
GO

CREATE VIEW [dbo].[vrb30sc] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sc] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sc_sw_ID
GO

CREATE VIEW [dbo].[vrb30sd1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sd1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sd1_sw_ID
GO

CREATE VIEW [dbo].[vrb30sd2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb30sd2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb30sd2_sw_ID
GO

CREATE VIEW [dbo].[vrb31a1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31a1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31a1_sw_ID
GO

CREATE VIEW [dbo].[vrb31a2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31a2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31a2_sw_ID
GO

CREATE VIEW [dbo].[vrb31b1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31b1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31b1_sw_ID
GO

CREATE VIEW [dbo].[vrb31b2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31b2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31b2_sw_ID
GO

CREATE VIEW [dbo].[vrb31c] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31c] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31c_sw_ID
GO

CREATE VIEW [dbo].[vrb31d] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31d] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31d_sw_ID
GO

CREATE VIEW [dbo].[vrb31e] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31e] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31e_sw_ID
GO

CREATE VIEW [dbo].[vrb31f] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb31f] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb31f_sw_ID
GO

CREATE VIEW [dbo].[vrb32a1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb32a1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb32a1_sw_ID
GO

CREATE VIEW [dbo].[vrb32a2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb32a2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb32a2_sw_ID
GO

CREATE VIEW [dbo].[vrb32b1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb32b1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb32b1_sw_ID
GO

CREATE VIEW [dbo].[vrb32b2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb32b2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb32b2_sw_ID
GO

CREATE VIEW [dbo].[vrb32c] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb32c] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb32c_sw_ID
GO

CREATE VIEW [dbo].[vrb33a1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33a1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33a1_sw_ID
GO

CREATE VIEW [dbo].[vrb33a2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33a2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33a2_sw_ID
GO

CREATE VIEW [dbo].[vrb33b1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33b1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33b1_sw_ID
GO

CREATE VIEW [dbo].[vrb33b2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33b2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33b2_sw_ID
GO

CREATE VIEW [dbo].[vrb33c] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33c] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33c_sw_ID
GO

CREATE VIEW [dbo].[vrb33d11] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33d11] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33d11_sw_ID
GO

CREATE VIEW [dbo].[vrb33d12] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33d12] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33d12_sw_ID
GO

CREATE VIEW [dbo].[vrb33d21] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33d21] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33d21_sw_ID
GO

CREATE VIEW [dbo].[vrb33d22] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb33d22] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb33d22_sw_ID
GO

CREATE VIEW [dbo].[vrb34a1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34a1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34a1_sw_ID
GO

CREATE VIEW [dbo].[vrb34a2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34a2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34a2_sw_ID
GO

CREATE VIEW [dbo].[vrb34b1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34b1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34b1_sw_ID
GO

CREATE VIEW [dbo].[vrb34b2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34b2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34b2_sw_ID
GO

CREATE VIEW [dbo].[vrb34c] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34c] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34c_sw_ID
GO

CREATE VIEW [dbo].[vrb34sa1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34sa1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34sa1_sw_ID
GO

CREATE VIEW [dbo].[vrb34sa2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34sa2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34sa2_sw_ID
GO

CREATE VIEW [dbo].[vrb34sb1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34sb1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34sb1_sw_ID
GO

CREATE VIEW [dbo].[vrb34sb2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34sb2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34sb2_sw_ID
GO

CREATE VIEW [dbo].[vrb34sc] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_Rb34sc] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rb34sc_sw_ID
GO

CREATE VIEW [dbo].[vrbn] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbN] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbn_sw_ID
GO

CREATE VIEW [dbo].[vRbN_PoreczeniaGwarancje] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbNpg] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbnpg_sw_ID
GO

CREATE VIEW [dbo].[vRbNDS_DaneUzupelniajace] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbNDSdu] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbndsdu_sw_ID
GO

CREATE VIEW [dbo].[vRbNDS_FinansowanieDeficytu] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbNDSfd] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbndsfd_sw_ID
GO

CREATE VIEW [dbo].[vRbNDS_PrzychodyIRozchody] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbNDSpr] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbndspr_sw_ID
GO

CREATE VIEW [dbo].[vrbpdp] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbPDP] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbpdp_sw_ID
GO

CREATE VIEW [dbo].[vrbun] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUN] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbun_sw_ID
GO

CREATE VIEW [dbo].[vrbuzc1] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZc1] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuzc1_sw_ID
GO

CREATE VIEW [dbo].[vrbuzc2] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZc2] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuzc2_sw_ID
GO

CREATE VIEW [dbo].[vrbuzc3] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZc3] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuzc3_sw_ID
GO

CREATE VIEW [dbo].[vrbuzc4] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZc4] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuzc4_sw_ID
GO

CREATE VIEW [dbo].[vrbuzsw] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZsw] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuzsw_sw_ID
GO

CREATE VIEW [dbo].[vrbuztd] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbUZtd] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbuztd_sw_ID
GO

CREATE VIEW [dbo].[vrbz_DaneUzupelniajace] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZdu] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbzdu_sw_ID
GO

CREATE VIEW [dbo].[vRbZ_KredytyPozyczki] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZkp] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbzkp_sw_ID
GO

CREATE VIEW [dbo].[vRbZ_PoreczeniaGwarancje] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZpg] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbzpg_sw_ID
GO

CREATE VIEW [dbo].[vrbz_tytulydluzne] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZtd] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbztd_sw_ID
GO

CREATE VIEW [dbo].[vRbZ_TytulyDluzneKredytyPozyczki] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZtk] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbztk_sw_ID
GO

CREATE VIEW [dbo].[vRbZ_ZawarteUmowy] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis, b.slo_Kod AS CzyUjetoBiezace, i.slo_Kod AS CzyUjetoInwestycyjne
FROM [dbo].[sb_RbZzu] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbzzu_sw_ID
LEFT JOIN [dbo].[ad_Slownik] b ON b.slo_ID = t.rbzzu_BCzyUjeto_slo_ID
LEFT JOIN [dbo].[ad_Slownik] i ON i.slo_ID = t.rbzzu_ICzyUjeto_slo_ID
GO

CREATE VIEW [dbo].[vRbZ_ZobowiazaniaKrotkoterminowe] AS
SELECT t.*, w.sw_Symbol, w.sw_Kod, w.sw_Kolejnosc, w.sw_Opis
FROM [dbo].[sb_RbZzk] t
LEFT JOIN [dbo].[ad_SprawozdanieWiersz] w ON w.sw_ID = t.rbzzk_sw_ID
GO

CREATE VIEW [dbo].[vSprawozdanieNaglowek] AS
SELECT s.spr_ID, j.jst_Regon AS jst_REGON, j.jst_Nazwa, j.jst_WK, j.jst_PK, j.jst_GK, j.jst_GT, j.jst_PT, j.jst_KodMSWiA,
	s.spr_DataSprawozdania, s.spr_Wersja, pb.slo_Kod AS SymbolPozabud, d.dz_Symbol, r.roz_Symbol
FROM [dbo].[sb_Sprawozdanie] s
INNER JOIN [dbo].[ad_Jednostka] j ON j.jst_ID = s.spr_jst_ID
LEFT JOIN [dbo].[ad_Slownik] pb ON pb.slo_ID = s.spr_SymbolPozabud_slo_ID
LEFT JOIN [dbo].[ad_Dzial] d ON d.dz_ID = s.spr_dz_ID
LEFT JOIN [dbo].[ad_Rozdzial] r ON r.roz_ID = s.spr_roz_ID
GO

CREATE VIEW [dbo].[vOkresyRachunku] AS
SELECT o.or_ID, o.or_jst_ConstID, o.or_RokOd AS RokOd, okod.slo_Kod AS OkresOd, okod.slo_Kolejnosc AS KolejnoscOkresOd,
	o.or_RokDo AS RodDo, okdo.slo_Kod AS OkresDo
FROM [dbo].[ad_OkresyRachunku] o
LEFT JOIN [dbo].[ad_Slownik] okod ON okod.slo_ID = o.or_OkresOd_slo_ID
LEFT JOIN [dbo].[ad_Slownik] okdo ON okdo.slo_ID = o.or_OkresDo_slo_ID
GO

CREATE VIEW [dbo].[vOkresKwMiesSlownik] AS
SELECT CAST(s.slo_Kolejnosc AS int) AS lp,
	CAST(CASE s.slo_Kod WHEN 'M1' THEN 1 WHEN 'M11' THEN 11 WHEN 'M12' THEN 12 WHEN 'Z1' THEN 12 ELSE 3 * CAST(s.slo_Kod AS int) END AS int) AS Kolejnosc,
	s.slo_ID, s.slo_mslo_ID, s.slo_Kod, s.slo_WartoscBitowa,
	CASE s.slo_Kod WHEN 'M1' THEN N'Styczeń MF' WHEN 'M11' THEN N'Listopad MF' WHEN 'M12' THEN N'Grudzień MF' ELSE s.slo_Nazwa END AS slo_Nazwa,
	s.slo_Kolejnosc, s.slo_DataOd, s.slo_DataDo, s.slo_Atrybut, s.slo_Atrybut2, s.slo_Nadrzedny_slo_ID, s.slo_LiczbaMnoga, s.slo_NazwaIkonki, s.slo_Tag, s.slo_Opis
FROM [dbo].[ad_Slownik] s
INNER JOIN [dbo].[ad_MetaSlownik] m ON m.mslo_ID = s.slo_mslo_ID
WHERE m.mslo_Kod = 'okresyMF' AND s.slo_Kod IN ('1', '2', '3', '4', 'M1', 'M11', 'M12', 'Z1')
UNION ALL
SELECT CAST(100 + s.slo_Kolejnosc AS int) AS lp, CAST(s.slo_Kod AS int) AS Kolejnosc,
	s.slo_ID, s.slo_mslo_ID, s.slo_Kod, s.slo_WartoscBitowa, s.slo_Nazwa,
	s.slo_Kolejnosc, s.slo_DataOd, s.slo_DataDo, s.slo_Atrybut, s.slo_Atrybut2, s.slo_Nadrzedny_slo_ID, s.slo_LiczbaMnoga, s.slo_NazwaIkonki, s.slo_Tag, s.slo_Opis
FROM [dbo].[ad_Slownik] s
INNER JOIN [dbo].[ad_MetaSlownik] m ON m.mslo_ID = s.slo_mslo_ID
WHERE m.mslo_Kod = 'miesiace'
GO

CREATE VIEW [dbo].[sub_JednostkaConst_IDView] AS
SELECT j.*
FROM [dbo].[ad_Jednostka] j
WHERE NOT EXISTS (SELECT * FROM [dbo].[ad_Jednostka] n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_Wersja > j.jst_Wersja)
GO

CREATE VIEW [dbo].[uch_DokumentWPFMax] AS
SELECT p.pl_ID
FROM [dbo].[uch_Plan] p
WHERE NOT EXISTS (SELECT * FROM [dbo].[uch_Plan] n WHERE n.pl_ConstID = p.pl_ConstID AND n.pl_Wersja > p.pl_Wersja)
GO

CREATE VIEW [dbo].[sub_SubwencjaRealizacjaMax] AS
SELECT r.*
FROM [dbo].[sub_SubwencjaRealizacja] r
GO

CREATE VIEW [dbo].[sub_ParametrWartoscMax] AS
SELECT w.*
FROM [dbo].[sub_ParametrWartosc] w
GO

CREATE FUNCTION [dbo].[Acl_FPrivilege] (@rol_ID uniqueidentifier, @vrb_ID uniqueidentifier, @entityID uniqueidentifier)
RETURNS int
AS
BEGIN
	DECLARE @p bit
	IF @entityID IS NOT NULL
		SELECT @p = acl_Permission FROM [dbo].[AppAccessControlList]
		WHERE acl_rol_ID = @rol_ID AND acl_vrb_ID = @vrb_ID AND acl_EntityID = @entityID
	IF @p IS NULL
		SELECT @p = acl_Permission FROM [dbo].[AppAccessControlList]
		WHERE acl_rol_ID = @rol_ID AND acl_vrb_ID = @vrb_ID AND acl_EntityID IS NULL
	IF @p IS NOT NULL
		RETURN CASE WHEN @p = 1 THEN 1 ELSE 2 END
	DECLARE @r int
	SELECT @r = MAX([dbo].[Acl_FPrivilege](rotr_Parent_rol_ID, @vrb_ID, @entityID))
	FROM [dbo].[AppRoleTree2] WHERE rotr_Child_rol_ID = @rol_ID
	RETURN ISNULL(@r, 0)
END
GO

CREATE FUNCTION [dbo].[Acl_FHasAccess2] (@rol_ID uniqueidentifier, @vrb_ID uniqueidentifier, @entityID uniqueidentifier)
RETURNS bit
AS
BEGIN
	RETURN CASE WHEN [dbo].[Acl_FPrivilege](@rol_ID, @vrb_ID, @entityID) = 1 THEN 1 ELSE 0 END
END
GO

CREATE PROCEDURE [dbo].[Acl_GetAccessTableForDomain] @role uniqueidentifier, @domain uniqueidentifier, @verbmask bigint
AS
BEGIN
	SET NOCOUNT ON
	IF COL_LENGTH('tempdb..#access', N'Dostęp') IS NULL
		ALTER TABLE #access ADD [Dostęp] bit NULL
	EXEC sp_executesql N'INSERT INTO #access (_ID, [Dostęp])
	SELECT e.EntityID, MAX(CASE WHEN [dbo].[Acl_FPrivilege](@role, v.vrb_ID, e.EntityID) = 1 THEN 1 ELSE 0 END)
	FROM (
		SELECT acl_EntityID AS EntityID FROM [dbo].[AppAccessControlList]
		INNER JOIN [dbo].[AppAclVerb] ON vrb_ID = acl_vrb_ID
		WHERE vrb_Dom_ID = @domain AND acl_EntityID IS NOT NULL
		UNION
		SELECT jst_ConstID FROM [dbo].[ad_Jednostka]
		WHERE EXISTS (SELECT * FROM [dbo].[AppAclDomain] WHERE dom_ID = @domain AND dom_Name = N''JednostkaOrganizacyjna'')
	) e
	CROSS JOIN [dbo].[AppAclVerb] v
	WHERE v.vrb_Dom_ID = @domain AND (v.vrb_Mask & @verbmask) <> 0
		AND e.EntityID NOT IN (SELECT _ID FROM #access)
	GROUP BY e.EntityID',
		N'@role uniqueidentifier, @domain uniqueidentifier, @verbmask bigint', @role, @domain, @verbmask
END
GO

CREATE FUNCTION [dbo].[sb_ListaSprawozdanWgDatyIPotw] (@typSpr nvarchar(50), @rok int, @kwartal uniqueidentifier, @stanNa datetime, @wgDatyWyslaniaJST bit, @potwierdzonePrzezRIO bit)
RETURNS TABLE
AS
RETURN
	SELECT s.spr_ID, s.spr_jst_ConstID, s.spr_jst_ID, s.spr_DysponentDotacji_jst_ID, s.spr_RodzajZadania_slo_ID
	FROM [dbo].[sb_Sprawozdanie] s
	INNER JOIN [dbo].[sb_OkresSprawozdawczy] o ON o.oks_ID = s.spr_oks_ID
	INNER JOIN [dbo].[ad_Slownik] t ON t.slo_ID = s.spr_TypSprawozdania_slo_ID
	WHERE t.slo_Kod = @typSpr AND o.oks_Rok = @rok AND o.oks_Okres_slo_ID = @kwartal
		AND (ISNULL(@potwierdzonePrzezRIO, 0) = 0 OR s.spr_Potwierdzone = 1)
		AND ((ISNULL(@wgDatyWyslaniaJST, 0) = 1 AND s.spr_DataWyslaniaJST <= @stanNa)
			OR (ISNULL(@wgDatyWyslaniaJST, 0) = 0 AND s.spr_DataSprawozdania <= @stanNa))
		AND NOT EXISTS (
			SELECT * FROM [dbo].[sb_Sprawozdanie] n
			WHERE n.spr_ConstID = s.spr_ConstID AND n.spr_Wersja > s.spr_Wersja
				AND (ISNULL(@potwierdzonePrzezRIO, 0) = 0 OR n.spr_Potwierdzone = 1)
				AND ((ISNULL(@wgDatyWyslaniaJST, 0) = 1 AND n.spr_DataWyslaniaJST <= @stanNa)
					OR (ISNULL(@wgDatyWyslaniaJST, 0) = 0 AND n.spr_DataSprawozdania <= @stanNa)))
GO

CREATE FUNCTION [dbo].[uch_ListaWPFWgDatyIPotw] (@sloKod nvarchar(255), @rok int, @stanNa datetime, @wgDatyWyslaniaJST bit, @potwierdzonePrzezRIO bit)
RETURNS TABLE
AS
RETURN
	SELECT p.*
	FROM [dbo].[uch_Plan] p
	INNER JOIN [dbo].[ad_Slownik] t ON t.slo_ID = p.pl_Typ_slo_ID
	WHERE t.slo_Kod = @sloKod AND p.pl_Rok = @rok
		AND (ISNULL(@potwierdzonePrzezRIO, 0) = 0 OR p.pl_Potwierdzony = 1)
		AND ((ISNULL(@wgDatyWyslaniaJST, 0) = 1 AND p.pl_DataWyslaniaJST <= @stanNa)
			OR (ISNULL(@wgDatyWyslaniaJST, 0) = 0 AND p.pl_DataWejscia <= @stanNa))
		AND NOT EXISTS (
			SELECT * FROM [dbo].[uch_Plan] n
			WHERE n.pl_ConstID = p.pl_ConstID AND n.pl_Wersja > p.pl_Wersja
				AND (ISNULL(@potwierdzonePrzezRIO, 0) = 0 OR n.pl_Potwierdzony = 1)
				AND ((ISNULL(@wgDatyWyslaniaJST, 0) = 1 AND n.pl_DataWyslaniaJST <= @stanNa)
					OR (ISNULL(@wgDatyWyslaniaJST, 0) = 0 AND n.pl_DataWejscia <= @stanNa)))
GO

CREATE FUNCTION [dbo].[ad_ParagrafyWGrupach] (@stanNa datetime)
RETURNS TABLE
AS
RETURN
	SELECT gp.gp_ID, gp.gp_Symbol, par.par_ID, par.par_Symbol, fp.fp_ID, fp.fp_Symbol
	FROM [dbo].[ad_GpPar] gpp
	INNER JOIN [dbo].[ad_GrupaParagrafow] gp ON gp.gp_ID = gpp.gpp_gp_ID
	INNER JOIN [dbo].[ad_Paragraf] par ON par.par_ID = gpp.gpp_par_ID
	INNER JOIN [dbo].[ad_FinansowanieParagrafu] fp ON (gpp.gpp_Atrybut4P & fp.fb_WartoscBitowa) <> 0
	WHERE (gp.gp_DataOd IS NULL OR gp.gp_DataOd <= @stanNa) AND (gp.gp_DataDo IS NULL OR gp.gp_DataDo >= @stanNa)
		AND (par.par_DataOd IS NULL OR par.par_DataOd <= @stanNa) AND (par.par_DataDo IS NULL OR par.par_DataDo >= @stanNa)
		AND (fp.fp_DataOd IS NULL OR fp.fp_DataOd <= @stanNa) AND (fp.fp_DataDo IS NULL OR fp.fp_DataDo >= @stanNa)
GO

CREATE FUNCTION [dbo].[uch_IDPlanuBudzetu] (@jstConstID uniqueidentifier, @rok int, @dataWejscia datetime, @pelnaSzczegolowosc bit, @typ uniqueidentifier)
RETURNS uniqueidentifier
AS
BEGIN
	DECLARE @id uniqueidentifier
	SELECT TOP 1 @id = pl_ID
	FROM [dbo].[uch_Plan]
	WHERE pl_jstConstID = @jstConstID AND pl_Rok = @rok AND pl_DataWejscia <= @dataWejscia
		AND pl_PelnaSzczegolowosc = @pelnaSzczegolowosc AND (@typ IS NULL OR pl_Typ_slo_ID = @typ)
	ORDER BY pl_DataWejscia DESC, pl_Kolejnosc DESC
	RETURN @id
END
GO

CREATE FUNCTION [dbo].[uch_InformacjaStatusieWeryfikacjiPodpisu] (@pl_ID uniqueidentifier)
RETURNS nvarchar(100)
AS
BEGIN
	DECLARE @wszystkie int, @zweryfikowane int, @poprawne int
	SELECT @wszystkie = COUNT(*),
		@zweryfikowane = SUM(CASE WHEN pxs_VerificationData IS NOT NULL THEN 1 ELSE 0 END),
		@poprawne = SUM(CASE WHEN pxs_Valid = 1 THEN 1 ELSE 0 END)
	FROM [dbo].[ad_PodpisXades] WHERE pxs_Plan_pl_ID = @pl_ID
	IF @wszystkie = 0
		RETURN NULL
	IF @zweryfikowane < @wszystkie
		RETURN N'Niezweryfikowany'
	IF @poprawne < @wszystkie
		RETURN N'Niepoprawny'
	RETURN N'Poprawny'
END
GO

-- Access-control domains and their verbs (the names DBWrapper.ACL looks up)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('01D34778-3B23-526B-A509-05ADBB15C4BE', N'Administracja')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8423C282-53C0-5EA7-867B-1FB314FB68FF', '01D34778-3B23-526B-A509-05ADBB15C4BE', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('35BAB120-0F21-5B9A-A505-B00CA6758C99', N'Administracja_Blokada')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('BE892880-B956-53A1-8A85-417AD8E1CD4D', '35BAB120-0F21-5B9A-A505-B00CA6758C99', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('69E5BC41-64A1-5B19-8812-36F4D56E2207', '35BAB120-0F21-5B9A-A505-B00CA6758C99', N'Usuwanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('40E240CC-FD88-5986-B1C9-B3F9D2C2387F', '35BAB120-0F21-5B9A-A505-B00CA6758C99', N'Dodawanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('87171D8D-3A71-54A3-8236-1F5C0349A0D0', '35BAB120-0F21-5B9A-A505-B00CA6758C99', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('F3F1B8E8-51B3-5B14-BE65-E4D2ACF2E462', N'Administracja_CechaDefinicja')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8E857E1C-C4C0-5C06-952E-87F71374AEC8', 'F3F1B8E8-51B3-5B14-BE65-E4D2ACF2E462', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('DDF63193-C543-5974-9F99-3CCBE7EDD030', 'F3F1B8E8-51B3-5B14-BE65-E4D2ACF2E462', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E23DDE02-480C-5A9D-9637-6B720748E580', 'F3F1B8E8-51B3-5B14-BE65-E4D2ACF2E462', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A036D1C8-B4FE-5D29-A642-5693A0971299', 'F3F1B8E8-51B3-5B14-BE65-E4D2ACF2E462', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('A8DB92A1-5355-5C5D-86B8-E3DDA78D991E', N'Administracja_CechaWartość')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E52E9208-B30E-5E78-99F2-01AA1F67A871', 'A8DB92A1-5355-5C5D-86B8-E3DDA78D991E', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('183B55F2-9FF5-5F4B-A5BC-29FB6AFA8C72', 'A8DB92A1-5355-5C5D-86B8-E3DDA78D991E', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('2BCB0C1A-AADB-56B6-B01C-25DD6850BBDC', 'A8DB92A1-5355-5C5D-86B8-E3DDA78D991E', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('FEEEC3E7-A78E-5D9D-A1EA-CDB64905B251', 'A8DB92A1-5355-5C5D-86B8-E3DDA78D991E', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Administracja_DaneKontrolne')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('DF8A01C8-D572-5EF2-B097-D4CC29CC61AC', 'AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9529FC5F-6AF6-5696-80AF-16DAE26B36F6', 'AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1BE0E41E-2D32-549B-B2FF-AEDADDFBED5D', 'AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('91FEDF9D-144D-53CD-B468-1B0759D101A8', 'AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9E2B975E-587C-5082-84CD-711CC1D09928', 'AC1608E8-7E5A-53CB-A268-4360FDE8146A', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('B61E439D-7599-5257-85D4-A9DAD73E8805', N'Administracja_DziennikZdarzeń')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('60494FE8-1234-5DD5-A141-C2D5940F0254', 'B61E439D-7599-5257-85D4-A9DAD73E8805', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('D7DA6948-2D87-5DA5-A984-221FC12257E3', N'Administracja_EksportDanych')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A9F09FF1-0053-5A28-B94E-0894CE36A1EC', 'D7DA6948-2D87-5DA5-A984-221FC12257E3', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('0649A380-B209-5BCC-AD3E-E5D84198D01C', N'Administracja_Grupowanie')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3FDE57EC-2FB0-5D33-B96A-33A1ED057B97', '0649A380-B209-5BCC-AD3E-E5D84198D01C', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C6E5F69A-6238-585B-B63D-567854D6972B', '0649A380-B209-5BCC-AD3E-E5D84198D01C', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A453FB80-9252-5B2F-BE4A-0A970E1D6AFB', '0649A380-B209-5BCC-AD3E-E5D84198D01C', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1BDE0FAA-762A-58AB-8BDE-C5ED9695143D', '0649A380-B209-5BCC-AD3E-E5D84198D01C', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('0A62272D-E891-5A08-8BFE-2CA388441BEE', N'Administracja_Historyczność')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B4B5514C-F208-5D31-9879-9552AB3364AE', '0A62272D-E891-5A08-8BFE-2CA388441BEE', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Administracja_Jednostka')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('68E8D2C7-B4F2-5C87-978C-1C50671E0594', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1CB30070-7659-5195-932D-C8AB78D83D48', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0005BE0F-6B6F-590E-B202-C081FF1B4499', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8F48D6D4-69EE-5DC7-B32B-999C0E806762', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D582E75E-0FC5-52B6-99AA-DAD4D2D96343', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('93D74AB8-8A99-5302-A44B-69955CCE99CD', '39C43DE3-11A8-5A10-AE78-F7E607563FD5', N'Importowanie', 32)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('FAC15C53-1EC4-5F0C-8D80-ADD7675B44D7', N'Administracja_JednostkaRegon')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('73242C87-81CC-5AF0-A4D7-A43AE9C18124', 'FAC15C53-1EC4-5F0C-8D80-ADD7675B44D7', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F9115A97-079B-580E-AF59-6C75845CE86E', 'FAC15C53-1EC4-5F0C-8D80-ADD7675B44D7', N'Usuwanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D2B16A73-EA6B-566C-AC74-9346B320207A', 'FAC15C53-1EC4-5F0C-8D80-ADD7675B44D7', N'Importowanie', 4)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('1739CAE6-ADD8-55DA-B901-93F14655855B', N'Administracja_KlasyfikacjaSystemowa')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E3B0072B-FAF2-5A34-B588-E4E52FFCDA08', '1739CAE6-ADD8-55DA-B901-93F14655855B', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F7850C17-AF00-5BCE-8E14-0C0AFE7972F2', '1739CAE6-ADD8-55DA-B901-93F14655855B', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4E2F72BC-A574-523A-93EA-0071A2953B48', '1739CAE6-ADD8-55DA-B901-93F14655855B', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7151AFF9-D550-576E-B46D-F561E7792952', '1739CAE6-ADD8-55DA-B901-93F14655855B', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('2B8566C0-D4F8-5FBD-B103-4F78B56004ED', '1739CAE6-ADD8-55DA-B901-93F14655855B', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('2A090FC1-7E9E-5D90-9C6A-EE1898088645', N'Administracja_KlasyfikacjaUżytkownika')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E510896B-95AC-5609-A0B3-E2E65315E4D5', '2A090FC1-7E9E-5D90-9C6A-EE1898088645', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7BF30FA7-00D1-5B0D-9C95-46E8BA4547EC', '2A090FC1-7E9E-5D90-9C6A-EE1898088645', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('195E7A1B-494E-5C82-9F8E-B106725BC412', '2A090FC1-7E9E-5D90-9C6A-EE1898088645', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1B33F751-19E3-53C0-968A-674BF5B9AC64', '2A090FC1-7E9E-5D90-9C6A-EE1898088645', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('E812D0FE-19FA-5729-94BC-6DB828E5308F', N'Administracja_KluczLicencyjny')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8FA790F3-DA12-5A10-8B35-E28EF0237D6B', 'E812D0FE-19FA-5729-94BC-6DB828E5308F', N'Usuwanie', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('457F9C0F-8B14-5AA7-939D-08444F51C3A5', N'Administracja_LiveUpdate')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('CE804F81-C523-5761-8FE6-92BE3A135F70', '457F9C0F-8B14-5AA7-939D-08444F51C3A5', N'Pobieranie', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('6FBE9838-733D-552D-98D1-F2745695A533', N'Administracja_OpcjeDomyślne')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E8327774-4040-5272-B3E9-B7952F7C7BA7', '6FBE9838-733D-552D-98D1-F2745695A533', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('C7016274-C22E-5EB7-AA5B-DE31547B9208', N'Administracja_OpcjeInnychUżytkowników')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('60A5BBD8-0C32-5121-A333-91C0284DCAA1', 'C7016274-C22E-5EB7-AA5B-DE31547B9208', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('FB204FE3-EAE1-5D6A-82D6-4CA1A4885853', N'Administracja_OpcjeSystemowe')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5937C9BA-AA47-52D5-B9BD-6D506238D7CB', 'FB204FE3-EAE1-5D6A-82D6-4CA1A4885853', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('865E0D57-8458-554A-93A1-2D7C10480D5F', N'Administracja_PolitykaHaseł')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('57815673-7DEA-58A6-A94B-F1D3E8C0364C', '865E0D57-8458-554A-93A1-2D7C10480D5F', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A018D722-DD88-5ADD-A740-FCA16B416347', '865E0D57-8458-554A-93A1-2D7C10480D5F', N'Edytowanie', 2)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Administracja_PozycjaSłownikaSystemowego')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('ED9774B6-A148-5601-A69E-4A8F5A8A544E', '8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('81A65F5E-7022-5D75-98AC-FA0EA4A30CBA', '8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C76C3709-AC87-5A0A-A72F-E3D6B84A5226', '8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8076539E-8F5A-5742-BEE8-FD9A5DB9920A', '8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('875CDE30-DEF5-5E83-A483-45D957071ABA', '8E89B870-7AFB-5D79-A249-97FF7E82FDDA', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Administracja_PozycjaSłownikaUzupełnień')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9C3380BB-C27A-5BF4-B26B-672C1142C002', 'DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('58D993D4-61C9-5600-93CC-A86290D54A23', 'DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D7137104-DE19-55CD-B47D-48D0D937CD0B', 'DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('CCFCD33C-0EFB-5D66-B6C5-54E1BC55DE69', 'DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('DF28AD48-96CA-5748-9641-77489DE99CB4', 'DB713523-ADB9-515D-9A56-33FDC317F4F9', N'Importowanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Administracja_PozycjaSłownikaUżytkownika')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4F823FB2-1ECB-5729-9FAC-683FB760C331', '569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3C5B7260-092D-5484-897A-43E1A2AD43C2', '569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('25BBB721-1681-5254-A65A-805088E09E2A', '569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('BA53876B-53A5-5EBB-A890-B161F006819C', '569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C7BB432C-DCEC-55A7-A118-1A8AB66FD55B', '569059AB-A1E9-5DD0-8FBE-08C5B665F8C4', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Administracja_RegułaKontrolna')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3C63250F-452B-5DF6-8DFF-D449103CBD17', 'C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('34BDB094-93C2-5E7F-A9F4-EFC9F7EA745B', 'C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('52A4615B-0C3A-5125-A7ED-A1FA7AA313D1', 'C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8801A63E-A0DB-594D-91B7-0BBDE72F37BD', 'C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8F7E227E-32C8-57D8-9EB8-F5E3A29C2702', 'C87C2781-496C-573F-B37E-7DDDD1B4F958', N'Wysyłanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('146EC3E4-A1D9-552B-8875-9BC93E7C0FA9', N'Administracja_RejestrPism')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5A60E9F6-70D9-5BD3-A397-513B0D7A4081', '146EC3E4-A1D9-552B-8875-9BC93E7C0FA9', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('63502836-ED9C-5AEE-862C-C9C7E3B070F8', N'Administracja_Rola')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D0D789BF-CAF4-5C9F-93F0-CB5371EC5C1C', '63502836-ED9C-5AEE-862C-C9C7E3B070F8', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('FB6A02A8-15F6-5983-9DCC-AB27574C4AB9', '63502836-ED9C-5AEE-862C-C9C7E3B070F8', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('95911A43-35AB-5628-B1EC-46827B617573', '63502836-ED9C-5AEE-862C-C9C7E3B070F8', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('AC2B2456-8564-5B73-8158-661408F778D5', '63502836-ED9C-5AEE-862C-C9C7E3B070F8', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Administracja_SerwisDystrybucyjny')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F54FF0B3-4ADB-53EA-8DBC-AA1F4A385D40', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Pobieranie słowników', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('328F7E00-ECBA-5352-BDBC-DDD02F6C4753', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Pobieranie paczek wykonawcy', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5A172F0C-FD60-5F1D-BA87-E000EE70F64A', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Rejestr paczek wykonawcy', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('90A2F872-3F8E-5113-9E68-5A1D2420860B', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Wysyłanie słowników', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8FD5A8BC-AEF6-5250-97F9-1E6974AD544D', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Wysyłanie paczek wykonawcy', 16)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1553AF25-3A37-59B6-89A5-F421AB1953DD', 'B67F20C2-E657-517A-A0FD-92A1FE7AAE50', N'Lista paczek wykonawcy', 32)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('51297BF4-3439-5AF8-B34D-B94EE626EA31', N'Administracja_SprawozdanieAgregacja')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C3DE1A21-3C0E-5236-A0B8-64B14EF044FB', '51297BF4-3439-5AF8-B34D-B94EE626EA31', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7FCFF34A-727C-5017-9B66-055B1A86C3AF', '51297BF4-3439-5AF8-B34D-B94EE626EA31', N'Edytowanie', 2)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('0271D65C-7A05-535D-B340-2A3C580F7019', N'Administracja_SzablonRaportu')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('BC07D80A-AC81-555F-A77D-B810B8BBBFAE', '0271D65C-7A05-535D-B340-2A3C580F7019', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4A88D1D9-9651-589F-A76A-79E1BA588B1D', '0271D65C-7A05-535D-B340-2A3C580F7019', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('AF586B0E-1F18-5CF9-85E4-D24DDCB6E1B7', '0271D65C-7A05-535D-B340-2A3C580F7019', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B8B600C5-9D51-5813-99C9-056FC0A08416', '0271D65C-7A05-535D-B340-2A3C580F7019', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('CB08CC58-7CD9-5425-B446-BF2C68F5BF24', N'Administracja_UkrywanieStatusów')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5EBE95CF-E611-5ACB-AEA5-89B1D04A5869', 'CB08CC58-7CD9-5425-B446-BF2C68F5BF24', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('01CEF51C-01D2-5310-B521-E2503BDAE7D5', 'CB08CC58-7CD9-5425-B446-BF2C68F5BF24', N'Edycja', 2)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('96566C97-46F4-59A2-9EA2-074977050BCA', N'Administracja_UkładDokumentuPlanistycznego')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B9885D15-984B-5DC4-9E1D-3795D22E1705', '96566C97-46F4-59A2-9EA2-074977050BCA', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9A2C683C-0C34-53F8-9CAD-58AAC29A2845', '96566C97-46F4-59A2-9EA2-074977050BCA', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F746B4FA-3DEA-5CCB-9806-38FCD7FDC5A5', '96566C97-46F4-59A2-9EA2-074977050BCA', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3C0AA68C-0303-529F-A6F7-091EEE250324', '96566C97-46F4-59A2-9EA2-074977050BCA', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('409783AB-BA35-5A5B-ADF6-1D04B9207F62', N'Administracja_UkładKlasyfikacji')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('6A0610BC-4BD7-5901-8F50-D763277B16DB', '409783AB-BA35-5A5B-ADF6-1D04B9207F62', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('82F7B04E-D11D-5822-9929-000ED0D8FD8A', '409783AB-BA35-5A5B-ADF6-1D04B9207F62', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('99B4C10E-C1A0-5054-B7C1-937015C2FD07', '409783AB-BA35-5A5B-ADF6-1D04B9207F62', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0B7E9D8A-A0CB-5A80-AB99-4D7CA23883DF', '409783AB-BA35-5A5B-ADF6-1D04B9207F62', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('B843B995-E4E8-5492-AD40-B36AAEB51723', N'Administracja_UstawieniaKomunikacji')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('35E290B7-5AEC-5B16-8DB4-5969CD217EE6', 'B843B995-E4E8-5492-AD40-B36AAEB51723', N'Dystrybucja', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('519C4B67-4401-52C9-A4CE-4A5107722555', 'B843B995-E4E8-5492-AD40-B36AAEB51723', N'Edytowanie', 2)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('F4E1EC9C-FBB1-5EAB-82FA-7589020A9846', N'Administracja_Użytkownik')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F72CE7B8-1853-588C-99BF-88E98EB8A87E', 'F4E1EC9C-FBB1-5EAB-82FA-7589020A9846', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0599D7A5-A03E-5E94-BBCD-7228A966FBE1', 'F4E1EC9C-FBB1-5EAB-82FA-7589020A9846', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1D84F824-0499-5DE0-A9F8-9942EA16C1A2', 'F4E1EC9C-FBB1-5EAB-82FA-7589020A9846', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E3CF206D-022C-58CC-8D5F-E728DBDABF69', 'F4E1EC9C-FBB1-5EAB-82FA-7589020A9846', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('849A9A73-DE8C-5AB9-8A6F-4D88D5B5453C', N'Administracja_UżytkownikOpcjaBlokadaCzasowa')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('24AFE66D-0A50-572F-96F0-8EFAAB3C79F2', '849A9A73-DE8C-5AB9-8A6F-4D88D5B5453C', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('64CC3F4B-81A0-51FB-8376-FF150E8E021D', N'Administracja_UżytkownikOpcjaWymagajZmianyHasła')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('091C4167-A05F-50CC-8511-53506F62DC3C', '64CC3F4B-81A0-51FB-8376-FF150E8E021D', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('2F5134E5-DAB7-50EC-B677-E581F310796F', N'Administracja_WidokObiektuSystemowy')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('44C020DD-948B-5B5E-8791-F7F77DC5A620', '2F5134E5-DAB7-50EC-B677-E581F310796F', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('BB85D854-6944-5D23-ADB3-224C1E1770CE', N'Administracja_WidokObiektuUżytkownika')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('FCE979FF-4104-5ED9-9EA3-A86A1F67319B', 'BB85D854-6944-5D23-ADB3-224C1E1770CE', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('821E41BE-C7B4-5C50-B816-75B82582C250', N'Administracja_ZalogowaniUżytkownicy')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('85B957D4-1B20-5C83-B61F-964824BF6B60', '821E41BE-C7B4-5C50-B816-75B82582C250', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('7DB0145C-86F9-508B-9A9E-E17F82640B8A', N'Analiza')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5C11A59A-AD48-5497-AB3C-F50FFEEDC3DA', '7DB0145C-86F9-508B-9A9E-E17F82640B8A', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('32FE946E-730E-5D36-A80E-7DF07FF92D80', N'Analiza_Kategoria')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('75FC8931-5A9E-5184-8271-71B7090394C9', '32FE946E-730E-5D36-A80E-7DF07FF92D80', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('17B743FF-BCFF-5A3A-AC46-E58837DD8315', '32FE946E-730E-5D36-A80E-7DF07FF92D80', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F56C40BE-4BA2-5FA1-8EA3-75D04E176B85', '32FE946E-730E-5D36-A80E-7DF07FF92D80', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0517B274-FB82-5EBE-A161-672D407BD688', '32FE946E-730E-5D36-A80E-7DF07FF92D80', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('0B4E32E3-F1D1-5D1F-B817-DE378ABAA846', N'Analiza_Symulacja')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('58175734-9406-5C14-A36D-42CA99832ADE', '0B4E32E3-F1D1-5D1F-B817-DE378ABAA846', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A2F77B0D-31B2-557D-AE6F-86731F7A1858', '0B4E32E3-F1D1-5D1F-B817-DE378ABAA846', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('137BD6C2-5581-5215-B269-099BEB2166B6', '0B4E32E3-F1D1-5D1F-B817-DE378ABAA846', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4E036BAE-531F-5ADB-BA50-C3CF88B8D726', '0B4E32E3-F1D1-5D1F-B817-DE378ABAA846', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('75102F6D-5ED8-598D-8DB0-8DC14E675DB8', N'Analiza_Wariant')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F18E119D-9ACE-59A5-A4C2-5A0D1CEFCED7', '75102F6D-5ED8-598D-8DB0-8DC14E675DB8', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0EE8F5B8-9189-5F2E-A974-24562E9D7F41', '75102F6D-5ED8-598D-8DB0-8DC14E675DB8', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9994391D-6279-5459-AA21-2EEE70BAA0EA', '75102F6D-5ED8-598D-8DB0-8DC14E675DB8', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('22786408-C285-50C3-940D-D11FC40BAC67', '75102F6D-5ED8-598D-8DB0-8DC14E675DB8', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('23F5A034-515B-5CC2-9B62-BCF5807D0CAD', N'Analiza_Wskaźnik')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('2BB8F66B-875A-50AF-BA8A-8618E2A94F8D', '23F5A034-515B-5CC2-9B62-BCF5807D0CAD', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('078C958B-FB46-524F-8162-4614D25FAE76', '23F5A034-515B-5CC2-9B62-BCF5807D0CAD', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B6B0E5F6-4099-55F5-844B-34E65CB2B832', '23F5A034-515B-5CC2-9B62-BCF5807D0CAD', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D35B90C7-8FED-5600-899B-168473482331', '23F5A034-515B-5CC2-9B62-BCF5807D0CAD', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('5E508EF3-3299-5E85-BA0B-D56A8FFA1348', N'Analiza_Wyliczenie')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B375945E-BB1D-561F-BC4B-F9D95C8E0511', '5E508EF3-3299-5E85-BA0B-D56A8FFA1348', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('DCDD4A49-8975-58A0-953D-5B5C6725B8D8', '5E508EF3-3299-5E85-BA0B-D56A8FFA1348', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('95ADE5B0-D4BD-550B-8262-4151AC47C66A', '5E508EF3-3299-5E85-BA0B-D56A8FFA1348', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('51998E98-721D-54A9-A222-113D26F0927C', '5E508EF3-3299-5E85-BA0B-D56A8FFA1348', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('A952D48D-A323-5A98-9E1A-2E5B6343717A', N'JednostkaOrganizacyjna')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('40EC8754-67DF-5002-BD38-50D4FFA47D0A', 'A952D48D-A323-5A98-9E1A-2E5B6343717A', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('2CE24EE1-D1A0-5CC7-A14D-FA02FA9BB541', 'A952D48D-A323-5A98-9E1A-2E5B6343717A', N'Czytanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('297800D2-4636-5C97-9649-0C50AECB9F70', 'A952D48D-A323-5A98-9E1A-2E5B6343717A', N'Dodawanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('78F69E57-E01E-5D90-9DE8-AAC2B56A9B43', 'A952D48D-A323-5A98-9E1A-2E5B6343717A', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('618D494C-D8AB-5C7C-BB93-94DE3719DC67', 'A952D48D-A323-5A98-9E1A-2E5B6343717A', N'Usuwanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('AFBCC68D-BFCB-5F10-9BFF-593C70F7F2DF', N'Komunikacja')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('243F7D85-ED56-5531-A1D3-22D38CDF53AD', 'AFBCC68D-BFCB-5F10-9BFF-593C70F7F2DF', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Komunikacja_Wiadomość')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5660C7E0-6ACC-500F-8AE1-00032A39F952', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('35961BA9-84C3-5758-A78D-B49544B27524', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Odbieranie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B35385EE-C856-5A0C-A06D-5A7F72212D03', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Podpisywanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3ECFF19C-8E51-5F7D-9C58-D7BB5C132A0B', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Ponowne przetwarzanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('165389E9-76C2-5C48-B923-33EE137DFEC6', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Przetwarzanie', 16)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4BF3AC15-D986-5434-AC29-E922703A345F', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Usuwanie z nadawczej', 32)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0853731A-D3CF-5AB2-B34E-7505DC974B23', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Usuwanie z roboczej', 64)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B1553B2A-84CB-5F09-9B6C-C931475D3ADA', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Usuwanie źle przetworzonych', 128)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D83548AA-D62B-5108-BFAF-859344ABB2AE', 'B323C9EE-78BC-5C61-B150-79E2ABBEF7FF', N'Wysyłanie', 256)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('7B2D4556-E383-5732-8A80-0F6E0FF3BE61', N'Raporty')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('123C5796-CFE3-58C3-8A09-3DAC9858B5F8', '7B2D4556-E383-5732-8A80-0F6E0FF3BE61', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('91D34B5C-D577-57E9-89D5-10075B46E926', N'Raporty_GrupaRaportów')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('51770755-4683-4B73-AB1E-F79EF3955C09', '91D34B5C-D577-57E9-89D5-10075B46E926', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D3CD4FC0-D77E-5BCA-BFC6-06D81FBAF6E9', '91D34B5C-D577-57E9-89D5-10075B46E926', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('AD7889E2-1533-4384-AA68-0CE781B11422', '91D34B5C-D577-57E9-89D5-10075B46E926', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('555CA45C-8B3B-4D06-8D32-5D247A288691', '91D34B5C-D577-57E9-89D5-10075B46E926', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('A0AD101D-4239-50EA-8F4A-712E9501B8D3', N'Raporty_Raport')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('205A6C38-AD22-42D5-82B2-0EBAF5ED2040', 'A0AD101D-4239-50EA-8F4A-712E9501B8D3', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('D60C06D8-239E-561F-98D9-109A9FD4794B', 'A0AD101D-4239-50EA-8F4A-712E9501B8D3', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('35E21EF3-6873-4C3B-B8F4-6C6B85AD9D56', 'A0AD101D-4239-50EA-8F4A-712E9501B8D3', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1F4B1595-5B2D-4E26-8E06-EA84B86CC8A9', 'A0AD101D-4239-50EA-8F4A-712E9501B8D3', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('82DC9737-3F22-5AA8-9B65-27F367D3F203', N'Sprawozdania')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('AB926546-10BF-5D0D-A2BD-15B58B59C9F6', '82DC9737-3F22-5AA8-9B65-27F367D3F203', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('54C243F2-D2F1-5425-9C1A-CF0DA08214D0', N'Sprawozdania_OkresSprawozdawczy')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5991BF74-22BA-5576-8E49-97B6FB62D8B3', '54C243F2-D2F1-5425-9C1A-CF0DA08214D0', N'Dodawanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('DF0132F1-CB7E-5B36-8240-A606C65D9240', '54C243F2-D2F1-5425-9C1A-CF0DA08214D0', N'Usuwanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('CE7060A5-C435-5793-858A-A131EF5F8187', '54C243F2-D2F1-5425-9C1A-CF0DA08214D0', N'Czytanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C65D2B28-7B6E-5E20-820A-599A3B6C90DD', '54C243F2-D2F1-5425-9C1A-CF0DA08214D0', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'Sprawozdania_Sprawozdanie')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('84623C4F-4A2E-52AE-90A4-4CDDB173D9D2', '0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'CertyfikatPodpisu', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('36D2B206-991E-5237-A3B1-52777D3CA7BC', '0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('BC1D7133-980A-5929-A625-620E782F0E18', '0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'Czytanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B56CDCFA-3162-59A1-AB79-CF96C6548862', '0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7C1310E3-7865-53FC-9F1F-5FDC3AA7211A', '0B3569F5-C356-5188-A0A5-37FDC57DFE08', N'Usuwanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('2BE87AAA-C21B-5336-822E-533915F6AAEA', N'Status')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A3C2BCEF-FCB2-5361-90CE-A848CACF2538', '2BE87AAA-C21B-5336-822E-533915F6AAEA', N'Nadawanie', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('FF1DA471-621E-5FE2-A82F-BE2C12320B3A', N'Subwencje')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('646A0621-C2AA-53FB-ACEA-738D4A46B64F', 'FF1DA471-621E-5FE2-A82F-BE2C12320B3A', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('C3458E0B-4466-5AFE-A9FF-A2094F58DF2E', N'Subwencje_Algorytm')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1B25F5D4-7A36-5F6B-AEC6-3D5486ECFC20', 'C3458E0B-4466-5AFE-A9FF-A2094F58DF2E', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7E0FAD88-7D6A-5606-8342-CEF3B19B4004', 'C3458E0B-4466-5AFE-A9FF-A2094F58DF2E', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A5DC382C-8245-5BD4-B33B-9DB20C0D151D', 'C3458E0B-4466-5AFE-A9FF-A2094F58DF2E', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1FB0DA67-FB6D-5CAA-A0DD-85FA510E9889', 'C3458E0B-4466-5AFE-A9FF-A2094F58DF2E', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('4156B0BB-3C7A-5B37-B5D1-D5443B8A4AF9', N'Uchwały')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('B38EBE74-2C65-5021-8A44-5B2DD86194A8', '4156B0BB-3C7A-5B37-B5D1-D5443B8A4AF9', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('13071BB6-35CE-5213-9803-86268C03884E', N'Uchwały_DokumentPlanistyczny')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('12788290-B44B-57A3-8AD8-AA21492732DC', '13071BB6-35CE-5213-9803-86268C03884E', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('45D36DAE-135F-5EE0-86D1-F1E176C74C57', '13071BB6-35CE-5213-9803-86268C03884E', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('75949A1F-A0FC-5D1D-B90B-2DDCDF405FA6', '13071BB6-35CE-5213-9803-86268C03884E', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('1F2BB13A-8111-555E-B4CB-6FC07F21544B', '13071BB6-35CE-5213-9803-86268C03884E', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('89EF39F4-8137-5641-8FEC-6D3B3DD10696', N'Uchwały_ListaLatBudżetowych')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('72FBEE5E-7961-5079-B9DE-A52A7120E87F', '89EF39F4-8137-5641-8FEC-6D3B3DD10696', N'Dodawanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C017A290-F80C-51B8-BAC0-2BBD496D7A46', '89EF39F4-8137-5641-8FEC-6D3B3DD10696', N'Usuwanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3CF976F2-1A93-5821-98B0-FE8933FD07DD', '89EF39F4-8137-5641-8FEC-6D3B3DD10696', N'Czytanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('0C1C828A-F051-508E-969A-F961E1E75309', '89EF39F4-8137-5641-8FEC-6D3B3DD10696', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('638BF75C-1AF4-5374-9387-3B2A8EBAB4A3', N'Uchwały_ProgramInwestycyjny')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('4FCE3392-AAC2-54E7-A16D-19B870E2AE09', '638BF75C-1AF4-5374-9387-3B2A8EBAB4A3', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('3F200CAD-0A78-5915-AC9D-D38129391FB0', '638BF75C-1AF4-5374-9387-3B2A8EBAB4A3', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E4B4A071-1DEA-5396-8EC3-6937268EB7D7', '638BF75C-1AF4-5374-9387-3B2A8EBAB4A3', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('82A2BC70-4A65-5F0F-BF9B-E92FA3CAE499', '638BF75C-1AF4-5374-9387-3B2A8EBAB4A3', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Uchwały_RokBudżetowy')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('34FFA1D7-5D24-5508-81EB-ABB5E6346578', 'F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Importowanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A471A798-D9F3-5810-B4D5-8C98498B0A71', 'F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Czytanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A506B8A8-6240-585F-8FCC-151D17A7CE5E', 'F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Dodawanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8E281785-91AD-5E13-9A91-809EE7DF69F4', 'F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('44242A83-3554-5A17-94E6-0FA33485D3F0', 'F2ED9182-A3B9-5047-A8A7-CF876F8443FA', N'Usuwanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('9E6D02BC-265D-5D10-985C-28C4BCB80217', N'Uchwały_SłownikUpoważnień')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('E9E139E2-1AEB-543C-ADC3-0E1623592DB6', '9E6D02BC-265D-5D10-985C-28C4BCB80217', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('23A41C0A-D850-54AD-A693-35DDA5EA49C8', '9E6D02BC-265D-5D10-985C-28C4BCB80217', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5F1737E2-7B7F-58DC-9B6B-0691E78AB0DB', '9E6D02BC-265D-5D10-985C-28C4BCB80217', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('7914A31A-4519-563A-9039-684E43CFA7EA', '9E6D02BC-265D-5D10-985C-28C4BCB80217', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('F41ACACC-5C42-5EE7-B0DD-32D745416CE6', N'Uchwały_SłownikŹródełFinansowaniaInwestycji')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('A038FEA4-5325-55DD-8B07-DCCD5F68BEF1', 'F41ACACC-5C42-5EE7-B0DD-32D745416CE6', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('6A61ED68-F162-57A6-813C-B1628935D728', 'F41ACACC-5C42-5EE7-B0DD-32D745416CE6', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C9660B86-EF55-5515-965E-7680EB7969C4', 'F41ACACC-5C42-5EE7-B0DD-32D745416CE6', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('CFC2BE9A-A4C0-51A5-A9C2-358FD8B68F05', 'F41ACACC-5C42-5EE7-B0DD-32D745416CE6', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('4C37F047-6CB6-5408-8889-5212691FF786', N'Uchwały_Zadanie')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('8E7E4475-1B52-5B0D-87D3-E5976F62D693', '4C37F047-6CB6-5408-8889-5212691FF786', N'Czytanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('44C1CD43-E4A3-5D84-B1D3-433430B3D2EC', '4C37F047-6CB6-5408-8889-5212691FF786', N'Dodawanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C3AAFB24-2A72-5609-94FD-2B02A171AC0C', '4C37F047-6CB6-5408-8889-5212691FF786', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C5B55DFF-99C0-5D4B-9A21-DAF44606A0DD', '4C37F047-6CB6-5408-8889-5212691FF786', N'Usuwanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'WPF_Dokument')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('379BAE3A-D83A-5F42-AB8A-8C35B4D03B1E', 'AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'CertyfikatPodpisu', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9851FCD0-BCF0-5869-BF86-2462D4332C1C', 'AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'Czytanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('584ADF53-30EE-5071-A385-126386650145', 'AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'Dodawanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('2A66445E-6FB0-503F-BD7B-E122B326C5A7', 'AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('CDE13FE4-C923-59CD-A594-A3A51EC07F6E', 'AF3C716C-ADB1-5121-A4BB-C1E06C8EE509', N'Usuwanie', 16)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('C28A6B8C-B73A-5005-96BF-05A67661183E', N'WPF_ListaLatBazowych')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('EA00BE80-9079-5E7C-9130-D74A07B7ED5E', 'C28A6B8C-B73A-5005-96BF-05A67661183E', N'Dodawanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('82AE9E93-0C85-52D1-98C3-A0E024902153', 'C28A6B8C-B73A-5005-96BF-05A67661183E', N'Usuwanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F59009D1-F483-5BEE-B970-88B2B31CD83F', 'C28A6B8C-B73A-5005-96BF-05A67661183E', N'Czytanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('EBF9492E-C294-5DFD-A2CC-95964FEE4B25', 'C28A6B8C-B73A-5005-96BF-05A67661183E', N'Edytowanie', 8)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('F82EBF8D-3454-558C-A098-1238CB3C9C15', N'WPF_Moduł')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('6C4A64A0-192F-50D6-9637-A09CBBF1C00C', 'F82EBF8D-3454-558C-A098-1238CB3C9C15', N'Dostęp', 1)
INSERT INTO [dbo].[AppAclDomain] (dom_ID, dom_Name) VALUES ('E0B8306C-33AE-5261-98F5-1A7FE7E20EDD', N'WPF_Przedsięwzięcie')
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('F8B92DCD-E3E0-511E-AA18-627835E4FB53', 'E0B8306C-33AE-5261-98F5-1A7FE7E20EDD', N'Dodawanie', 1)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('5D2F1B61-23C3-5C60-9B5C-2E1ED5D6D745', 'E0B8306C-33AE-5261-98F5-1A7FE7E20EDD', N'Czytanie', 2)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('9FDECBB4-34FC-51BC-A424-057CFBDB1BCA', 'E0B8306C-33AE-5261-98F5-1A7FE7E20EDD', N'Edytowanie', 4)
INSERT INTO [dbo].[AppAclVerb] (vrb_ID, vrb_Dom_ID, vrb_Name, vrb_Mask) VALUES ('C8A9490D-7A52-5F54-8409-3151E9B259BD', 'E0B8306C-33AE-5261-98F5-1A7FE7E20EDD', N'Usuwanie', 8)
GO

-- The administrators' role holds every verb; the first administrator, sysadmin, is its member
INSERT INTO [dbo].[AppRole] (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES ('A0D3B1E5-7C2F-4E8A-9B61-5D4C3B2A1F00', N'Administratorzy', N'Administratorzy systemu', 1)
INSERT INTO [dbo].[AppUser] (usr_ID, usr_Login, usr_Password, usr_FirstName, usr_LastName, usr_Description, usr_Blocked, usr_IsBlocked, usr_EnforceChangingPassword, usr_PasswordChangedDate, usr_NumberOfFailedLoginAttempts) VALUES ('5A0D3B1E-0000-4C2F-8E8A-9B615D4C3B2A', N'sysadmin', N'klCyoo+a0q84EBC3T0bNbF+6joRU1moZpwuK9c/mcpw=', N'Administrator', N'systemu', N'Administrator systemu', 0, 0, 0, GETDATE(), 0)
INSERT INTO [dbo].[AppRole] (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES ('5A0D3B1E-0000-4C2F-8E8A-9B615D4C3B2A', N'sysadmin', N'Administrator systemu', 0)
INSERT INTO [dbo].[AppRoleTree2] (rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden) VALUES ('09A3F96C-59B0-5D0D-92F8-312162EDC51E', '5A0D3B1E-0000-4C2F-8E8A-9B615D4C3B2A', 'A0D3B1E5-7C2F-4E8A-9B61-5D4C3B2A1F00', 0)
INSERT INTO [dbo].[AppAccessControlList] (acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate)
SELECT NEWID(), NULL, 'A0D3B1E5-7C2F-4E8A-9B61-5D4C3B2A1F00', vrb_ID, 1, 0 FROM [dbo].[AppAclVerb]
INSERT INTO [dbo].[AppPasswordHistory] (ph_ID, ph_usr_ID, ph_Password, ph_Date) VALUES ('3C5628B3-BC2C-519F-B106-57644F68E0EF', '5A0D3B1E-0000-4C2F-8E8A-9B615D4C3B2A', N'klCyoo+a0q84EBC3T0bNbF+6joRU1moZpwuK9c/mcpw=', GETDATE())
INSERT INTO [dbo].[ad_PolitykaHasel] (ph_ID, ph_Typ, ph_DlugoscHistorii, ph_MaksLiczbaDniWaznosc, ph_MinLiczbaDniWaznosc, ph_MinDlugosc, ph_Zlozonosc, ph_ProgBlokadyKonta, ph_BlokadaCzasowa, ph_LiczbaMinutBlokadyKonta, ph_LiczbaMinutOpoznNieudLogowan, ph_LiczbaDniOstrzPrzedWygasnieciem) VALUES ('54ACDEE3-4626-5A92-817A-5FB20A0D9BF4', 0, 5, 90, 2, 12, 7, 5, 1, 30, 5, 5)
-- The bounds of the policy's values (PolitykaHasel.TYP_MIN, TYP_MAX)
INSERT INTO [dbo].[ad_PolitykaHasel] (ph_ID, ph_Typ, ph_DlugoscHistorii, ph_MaksLiczbaDniWaznosc, ph_MinLiczbaDniWaznosc, ph_MinDlugosc, ph_Zlozonosc, ph_ProgBlokadyKonta, ph_BlokadaCzasowa, ph_LiczbaMinutBlokadyKonta, ph_LiczbaMinutOpoznNieudLogowan, ph_LiczbaDniOstrzPrzedWygasnieciem) VALUES ('6F1C2A40-3B7D-4E59-A8C1-0D2E4F6A8B10', -1, 1, 1, 0, 1, 0, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[ad_PolitykaHasel] (ph_ID, ph_Typ, ph_DlugoscHistorii, ph_MaksLiczbaDniWaznosc, ph_MinLiczbaDniWaznosc, ph_MinDlugosc, ph_Zlozonosc, ph_ProgBlokadyKonta, ph_BlokadaCzasowa, ph_LiczbaMinutBlokadyKonta, ph_LiczbaMinutOpoznNieudLogowan, ph_LiczbaDniOstrzPrzedWygasnieciem) VALUES ('6F1C2A40-3B7D-4E59-A8C1-0D2E4F6A8B11', 1, 20, 999, 998, 128, 15, 999, 1, 99999, 99999, 999)
GO

-- Dictionaries the code looks up by code (ad_MetaSlownik.mslo_Kod = SlownikHelper.Kod member) and the items it names
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('355077D8-865F-523F-B5FA-1DC97FA50EF7', N'atrybutyDokumentuPlanistycznego', N'atrybutyDokumentuPlanistycznego', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('ADF48A62-A8A0-5FCC-B37D-5356AA3557DF', N'atrybutyGrupowan', N'atrybutyGrupowan', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0F1CFBDD-261E-4C99-BE75-7AAA28BD19BF', 'ADF48A62-A8A0-5FCC-B37D-5356AA3557DF', N'WPaneluKontekstu', N'Widoczne w panelu kontekstu', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'atrybutyJednostki', N'atrybutyJednostki', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5B91DC1D-AE39-5D92-A997-698E55C2117E', '0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'BilansJednostkowy', N'BilansJednostkowy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('59217DCF-0CB7-58A6-BF47-D2B17F635D45', '0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'GminaGornicza', N'GminaGornicza', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D473CD56-CEFC-5DD6-8B95-92617EAC105F', '0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'JednostkaPlanistyczna', N'JednostkaPlanistyczna', 3, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7D540650-1031-55C7-87F0-0AD4FB9FF2D6', '0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'JednostkaSprawozdawcza', N'JednostkaSprawozdawcza', 4, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('00BF254F-5EB4-58DB-BAA9-12E48E49A2DC', '0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6', N'WystepujeWCzesciFRb-Z', N'WystepujeWCzesciFRb-Z', 5, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('1406DDED-E756-5AD7-A3C5-9411994062EA', N'atrybutyKategoriiDokumentowPlanistycznych', N'atrybutyKategoriiDokumentowPlanistycznych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F1FAB303-1700-5EDF-A177-9EA545BF1248', '1406DDED-E756-5AD7-A3C5-9411994062EA', N'MozeUszczegolowiacInneDokumenty', N'MozeUszczegolowiacInneDokumenty', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D69A220A-8882-5117-9056-3C935C2799AB', '1406DDED-E756-5AD7-A3C5-9411994062EA', N'MozeWystepowacWNiepelnejSzczegolowosci', N'MozeWystepowacWNiepelnejSzczegolowosci', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('AA7A5C50-D1D5-5779-A515-DA1BB215BACF', N'atrybutyKlasyfikacji', N'atrybutyKlasyfikacji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('65C29E6A-55C4-5B4E-8C0B-97D8C6DFEA98', 'AA7A5C50-D1D5-5779-A515-DA1BB215BACF', N'zlecone', N'zlecone', 1, 1, 12, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('429EFB95-7089-5A5E-9BAC-EE5719508183', N'atrybutyPaczkiSprawozdan', N'atrybutyPaczkiSprawozdan', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('F2C88765-8817-588E-90B2-3B1F9B209388', N'atrybutyRegulKontrolnych', N'atrybutyRegulKontrolnych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A57C0633-7CF7-562E-92DC-D3381427F825', 'F2C88765-8817-588E-90B2-3B1F9B209388', N'MozeBycUruchamianaWCzasieRzeczywistym', N'MozeBycUruchamianaWCzasieRzeczywistym', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C187C8E8-94F2-5C36-9DF8-524181044007', 'F2C88765-8817-588E-90B2-3B1F9B209388', N'WymaganyPozytywnyWynikAbyZaimportowacDokument', N'WymaganyPozytywnyWynikAbyZaimportowacDokument', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D97FB288-FA25-5B8A-8B3B-3A3CEBD74EB3', 'F2C88765-8817-588E-90B2-3B1F9B209388', N'WymaganyPozytywnyWynikAbyZatwierdzicDokument', N'WymaganyPozytywnyWynikAbyZatwierdzicDokument', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('90EE3EE6-8060-5791-84A5-87FC3D37974B', 'F2C88765-8817-588E-90B2-3B1F9B209388', N'WywolujTylkoDlaPelnejSzczegolowosci', N'WywolujTylkoDlaPelnejSzczegolowosci', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('11CE51D6-D743-509E-981E-095623A7107B', N'AtrybutyRodzajowPozycjiSymulacji', N'AtrybutyRodzajowPozycjiSymulacji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C09187FF-FF8C-540E-81E3-5862EF1C0CF4', '11CE51D6-D743-509E-981E-095623A7107B', N'DoWyboru', N'DoWyboru', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('51673B8A-96E8-5663-827C-93C0E825F4E6', N'AtrybutySprawozdania', N'AtrybutySprawozdania', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('160D3678-4BA8-55A4-B803-33078792C851', '51673B8A-96E8-5663-827C-93C0E825F4E6', N'EdycjaWylaczen', N'EdycjaWylaczen', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AB095DF1-103B-5E8F-B4C0-609DDF39DF2A', '51673B8A-96E8-5663-827C-93C0E825F4E6', N'PodlegaAgregacji', N'PodlegaAgregacji', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7868FD27-9F40-55C1-85F7-D476B62A2A1B', '51673B8A-96E8-5663-827C-93C0E825F4E6', N'PodpisElektronicznyWymagaRoli', N'PodpisElektronicznyWymagaRoli', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'atrybutyStatusowDokumentowPlanistycznych', N'Atrybuty statusów dokumentów planistycznych', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F94F80B7-24CE-5E1D-B651-861E00DF799F', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusNieMozeZostacUkryty', N'StatusNieMozeZostacUkryty', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B3E9078F-A2C1-5ACD-BA83-CE4038DEE1A2', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusUstwianyPoWysylce', N'StatusUstwianyPoWysylce', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CDF3C929-BDEE-5D27-AFD3-DD6EA95CFB4E', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusBlokujeMozliwoscEdycjiUwag', N'StatusBlokujeMozliwoscEdycjiUwag', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2A65B75F-89E7-59CE-8FFA-0C1E8EB01D20', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'UstawPoImporcieXMLPodpisanego', N'UstawPoImporcieXMLPodpisanego', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4E83BFB0-EFC6-526F-AA4B-1CC6B462C5B4', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'ReadOnly', N'ReadOnly', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CA76B5D3-DBF5-5BEC-ABBA-991466B5139C', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaZalacznikiReadOnly', N'SekcjaZalacznikiReadOnly', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7CE4DD17-D2FB-5EFE-A73A-AB01D5B1820D', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaDanePodstawoweReadOnly', N'SekcjaDanePodstawoweReadOnly', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F60E3EAF-FF06-52DA-A94D-7F0DFAF773A6', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaOpisReadOnly', N'SekcjaOpisReadOnly', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EDED0112-83F1-5C09-BD2C-C23E4507F807', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaAtrybutyReadOnly', N'SekcjaAtrybutyReadOnly', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4CA67215-93F8-5884-9DC4-C12A11CB4ED3', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaDokumentyPowiazaneReadOnly', N'SekcjaDokumentyPowiazaneReadOnly', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8B713B1A-AED9-56E0-AFC2-D2DCB2A05B2B', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'SekcjaRozstrzygniecieReadOnly', N'SekcjaRozstrzygniecieReadOnly', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6D839FB7-370B-5EF7-97FB-0392DBD8A7F0', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'UmozliwiaWyslanie', N'UmozliwiaWyslanie', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C01364C-827A-5703-B651-A88D91FC571F', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'UmozliwiaPodpisanie', N'UmozliwiaPodpisanie', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('12F5BE30-E42C-5A9D-AEF7-65E85B5CF156', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'WymaganaWeryfikacjaDokumentu', N'WymaganaWeryfikacjaDokumentu', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('068565A9-0969-5A93-A62D-C8AAFC0F953B', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'WymagajWypelnieniaCzesciRozstrzygnieciaNadzorczego', N'WymagajWypelnieniaCzesciRozstrzygnieciaNadzorczego', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CB109DDF-95EC-5555-A82E-C0B852B5F4B3', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'PosiadaWyodrebnioneDaneWPostaciXML', N'PosiadaWyodrebnioneDaneWPostaciXML', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D087E848-E5D0-5F1D-B05C-AC2EF32C0EDF', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusUstawianyPoSciagnieciuZSerweraKomunikacyjnego', N'StatusUstawianyPoSciagnieciuZSerweraKomunikacyjnego', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8EE650BD-B641-4C51-8B4D-543A2242A6B1', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'UwzgledniajDoObliczen', N'UwzgledniajDoObliczen', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('09DDE25F-2D23-5631-A564-C8FD72894FBB', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusUstawianyPrzyPierwszymStworzeniuDokumentu', N'StatusUstawianyPrzyPierwszymStworzeniuDokumentu', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('20A03347-DBBE-5327-8B44-1203906FFCDC', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusUstawianyPoOdbiorzeZgodySprostowaniaDokumentu', N'StatusUstawianyPoOdbiorzeZgodySprostowaniaDokumentu', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F2139D20-AD96-5CF1-B522-C3FF1F728EF0', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'NiePozwalajUsunac', N'NiePozwalajUsunac', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('56DDCA59-CD40-449F-9A6B-6CA84102EAFD', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'UmozliwiaStworzenieSprostowania', N'UmozliwiaStworzenieSprostowania', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FB16FFD7-FC8A-542B-902E-328E280E2F20', '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', N'StatusUstawianyPoWyslaniuZgodySprostowaniaDokumentu', N'StatusUstawianyPoWyslaniuZgodySprostowaniaDokumentu', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'atrybutyStatusowDokumentowWPF', N'Atrybuty statusów dokumentów WPF', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A6DB8683-3EBD-5966-B0BA-7C30767D0C0C', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusNieMozeZostacUkryty', N'StatusNieMozeZostacUkryty', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A0329CBD-3580-5A70-B4ED-90C6E07875CF', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusUstwianyPoWysylce', N'StatusUstwianyPoWysylce', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9D88ECFB-A295-587F-A176-9E5F0E003D4E', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusBlokujeMozliwoscEdycjiUwag', N'StatusBlokujeMozliwoscEdycjiUwag', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D7067627-33E1-5F74-871E-EC8A1E6D7278', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'UstawPoImporcieXMLPodpisanego', N'UstawPoImporcieXMLPodpisanego', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('39555F98-59F1-548D-AEB2-ABE18285A966', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'ReadOnly', N'ReadOnly', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8CF4BDF6-B03D-58CB-A8AB-608A74938190', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaZalacznikiReadOnly', N'SekcjaZalacznikiReadOnly', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D2626004-FB89-53E3-AEBF-9952D764AF7C', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaDanePodstawoweReadOnly', N'SekcjaDanePodstawoweReadOnly', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C78BAA1-1948-530C-87ED-AFDF98F96C73', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaOpisReadOnly', N'SekcjaOpisReadOnly', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0B65C43C-85E1-5DDE-927C-4945FA478288', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaAtrybutyReadOnly', N'SekcjaAtrybutyReadOnly', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0FF374B7-D66A-5BAE-B9BC-DCCA8DE057B8', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaDokumentyPowiazaneReadOnly', N'SekcjaDokumentyPowiazaneReadOnly', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('91471BE1-5C53-5467-BEFB-8E2BF7685C77', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'SekcjaRozstrzygniecieReadOnly', N'SekcjaRozstrzygniecieReadOnly', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D81A386F-E081-59B6-80DE-D0FA7AF4F39E', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'UmozliwiaWyslanie', N'UmozliwiaWyslanie', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3ECE0C16-BED1-5C73-80F0-87E8ABC86A9B', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'UmozliwiaPodpisanie', N'UmozliwiaPodpisanie', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1C53D976-A336-5117-97E8-EE50E3975647', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'WymaganaWeryfikacjaDokumentu', N'WymaganaWeryfikacjaDokumentu', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4930C946-1B4E-55B1-8026-FB4E9E6F2086', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'WymagajWypelnieniaCzesciRozstrzygnieciaNadzorczego', N'WymagajWypelnieniaCzesciRozstrzygnieciaNadzorczego', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EBAE419C-4D29-5D1B-87DC-29B4544A9CE9', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'PosiadaWyodrebnioneDaneWPostaciXML', N'PosiadaWyodrebnioneDaneWPostaciXML', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9C3453F4-BF0B-5D2F-A52C-A3B97DD41A13', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusUstawianyPoSciagnieciuZSerweraKomunikacyjnego', N'StatusUstawianyPoSciagnieciuZSerweraKomunikacyjnego', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D10BBB0A-2B14-4DC8-AEB0-6606A99E5270', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'UwzgledniajDoObliczen', N'UwzgledniajDoObliczen', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('92DA113F-A097-565D-BAFB-A8D39346C9A0', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusUstawianyPrzyPierwszymStworzeniuDokumentu', N'StatusUstawianyPrzyPierwszymStworzeniuDokumentu', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6071F676-8C04-5244-A9FC-54079DAE806F', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusUstawianyPoOdbiorzeZgodySprostowaniaDokumentu', N'StatusUstawianyPoOdbiorzeZgodySprostowaniaDokumentu', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D6BFD460-2530-5E02-BB55-5A2A13EF539D', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'NiePozwalajUsunac', N'NiePozwalajUsunac', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3A7C59F8-36DB-52CD-A1FA-DC36E84E6535', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'UmozliwiaStworzenieSprostowania', N'UmozliwiaStworzenieSprostowania', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F8F94A77-F6FF-506E-9AE7-14798D63E243', 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', N'StatusUstawianyPoWyslaniuZgodySprostowaniaDokumentu', N'StatusUstawianyPoWyslaniuZgodySprostowaniaDokumentu', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'atrybutyStatusowSprawozdan', N'Atrybuty statusów sprawozdań', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A7D6AEE8-80B9-5785-84FD-79B6415574D4', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusNieMozeZostacUkryty', N'StatusNieMozeZostacUkryty', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F8755AD2-F634-4110-BF3F-27DFC0E59996', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusUstwianyPoWysylce', N'StatusUstwianyPoWysylce', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2AE675F0-287B-5D03-93E7-FAEBFF2BEDBD', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusBlokujeMozliwoscEdycjiUwag', N'StatusBlokujeMozliwoscEdycjiUwag', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('04FE446C-91A9-5BED-8434-A52B569FEF11', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'UstawPoImporcieXMLPodpisanego', N'UstawPoImporcieXMLPodpisanego', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('779188E8-4B3E-45B4-B914-3BF5658AF5D9', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'UmozliwiaWyslanieSprawozdania', N'UmozliwiaWyslanieSprawozdania', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8629E0BE-93CA-5F97-84E5-A65733869E2B', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'DokumentReadOnly', N'DokumentReadOnly', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1E96400E-1DA0-5C6B-8AD1-B8A5DC95A6C7', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'DokumentKompletny', N'DokumentKompletny', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9CD189C2-0448-52FA-B9D4-D49F384376A7', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'UmozliwiaPodpisanieSprawozdania', N'UmozliwiaPodpisanieSprawozdania', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D22E79EC-C266-5672-BC65-40F2E64A6244', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'UmozliwiaDokonanieAgregacji', N'UmozliwiaDokonanieAgregacji', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6A779361-949A-5A06-83AA-9B2E2A78DB2B', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'WymaganaWeryfikacjaSprawozdania', N'WymaganaWeryfikacjaSprawozdania', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('252EA485-8F09-59DC-A4B8-AAA641EC2E69', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'ZnacznikWygenerowany', N'ZnacznikWygenerowany', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C01B4BBE-7413-504F-BD5B-70630E083152', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'ZnacznikZweryfikowany', N'ZnacznikZweryfikowany', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('17AB1C00-16B3-5906-AEC5-D75BB50D4060', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusUstawianyPoAgregacji', N'StatusUstawianyPoAgregacji', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F8BA2CAB-2D29-5383-84C5-AD326FA27817', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'SprawozdaniePosiadaWyodrebnioneDaneWPostaciXML', N'SprawozdaniePosiadaWyodrebnioneDaneWPostaciXML', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E57B5AA9-FBBA-5D3B-A537-95249BE90105', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusUstawianyPoOdbiorzeZadaniaKorektySprawozdania', N'StatusUstawianyPoOdbiorzeZadaniaKorektySprawozdania', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7B61CB64-F8C5-5ABD-9728-C988480B12C6', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'StatusUstawianyPoWyslaniuZadaniaKorektySprawozdania', N'StatusUstawianyPoWyslaniuZadaniaKorektySprawozdania', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D6E6C37F-64C7-58F3-A4D0-E9354F495BC4', 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', N'NieUsuwajPodczasOdzyskiwania', N'NieUsuwajPodczasOdzyskiwania', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'atrybuty2Statusow', N'Cechy statusów', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E24EFB9C-DDCB-5720-9ADA-EE9756D979B8', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Pierwszy', N'Pierwszy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('336D221E-D833-505A-A848-5CCB4DE0005B', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Ostatni', N'Ostatni', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5A9D5549-C2BA-5C3F-936D-C02AA97196B4', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Zaznaczenie jest nieodwracalne', N'Zaznaczenie jest nieodwracalne', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('51F2DD19-0841-5496-9919-CB06E0DA6D84', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Odwracalna', N'Odwracalna', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('216A4046-A1B6-5A0B-A17D-FCB1FA78B8D3', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Obliczenie', N'Obliczenie', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EF60210D-9022-5B47-A8B4-B45521BF2401', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Wykonawcza', N'Wykonawcza', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4149E120-50E0-511E-BD65-92FAD4A9C2E1', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Dzienna', N'Dzienna', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F27DCC94-5063-51B4-BEA4-604BE87D680A', '3273C419-61BE-5B76-A336-AE4BC6FD8B49', N'Reczny', N'Ustawiany przez program', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('5323C0B6-5B68-5CA2-A46C-B717C96DDA55', N'AtrybutyTypuJednostki', N'AtrybutyTypuJednostki', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('85069EE8-B50C-51C6-8734-EDAD33BC84E1', '5323C0B6-5B68-5CA2-A46C-B717C96DDA55', N'BilansJednostkowy', N'BilansJednostkowy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('74DC7DE2-9FEB-572F-8B17-EDDD03A693F5', N'czesciBudzetu', N'czesciBudzetu', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('234490B8-8F07-51DC-A598-38585A2EA65C', N'czesciSprawozdania', N'czesciSprawozdania', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('F9654C54-D75C-5B99-86DE-0AC697348177', N'czynnosciKorygujace', N'czynnosciKorygujace', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B2120F17-9EEE-534C-89A9-5688FA3EE1B9', 'F9654C54-D75C-5B99-86DE-0AC697348177', N'ModyfikacjaWartosci', N'ModyfikacjaWartosci', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('84CDA4F0-1B95-5482-A766-7E2095658951', N'czynnosciObjectViewera', N'czynnosciObjectViewera', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('72370E8A-997E-5C31-A089-22CBB2C7A36D', '84CDA4F0-1B95-5482-A766-7E2095658951', N'Edycja', N'Edycja', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C5764D2A-FAF6-56BE-A8C9-5DE21FBF962F', '84CDA4F0-1B95-5482-A766-7E2095658951', N'WydrukPdf', N'WydrukPdf', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('A7B0D0EB-A29F-53C5-89B6-0191BB08394B', N'czyUjeto', N'czyUjeto', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('D75DAFDF-5817-53CD-BC73-DFB0498B2CF9', N'DodatkowaKonfiguracja', N'DodatkowaKonfiguracja', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0DB8718C-11BE-5FFC-B910-29F9CA805DAB', 'D75DAFDF-5817-53CD-BC73-DFB0498B2CF9', N'CzyDostepneAnalizySymulacjiWPF', N'CzyDostepneAnalizySymulacjiWPF', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DA102F5B-60A2-5DEF-B3D4-E4EA42F0E07B', 'D75DAFDF-5817-53CD-BC73-DFB0498B2CF9', N'CzyDostepnyOkresZlikwidowane', N'CzyDostepnyOkresZlikwidowane', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('5203E3FD-BCFE-5000-BF03-CBEACA8DC9C1', N'DziennikiUrzedowe', N'DziennikiUrzedowe', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('4F8E308F-BDC7-5192-ABB6-3D1C42EF7E0B', N'funduszeCelowe', N'funduszeCelowe', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C2491454-A950-52FC-8A0A-77DEC2AB895E', '4F8E308F-BDC7-5192-ABB6-3D1C42EF7E0B', N'324', N'324', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B89CDAFB-326A-56B3-B3F8-11629583B086', '4F8E308F-BDC7-5192-ABB6-3D1C42EF7E0B', N'325', N'325', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('F7A4DACF-5EEC-564C-A77C-B3BD90BBF801', N'gospodarstwaPomocnicze', N'gospodarstwaPomocnicze', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2D31FBFE-B090-5F37-AFF3-42AEFF9FC991', 'F7A4DACF-5EEC-564C-A77C-B3BD90BBF801', N'400', N'400', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('1877166B-9F11-57E0-AE12-EB5958A066AD', N'grupyAlgorytmow', N'grupyAlgorytmow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('ED88F904-395F-5368-9A00-9A5BC610A01C', N'grupyWariantow', N'grupyWariantow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('0C56D719-57F9-55F1-B4BD-7EAD3677AC95', N'grupyWzkaznikow', N'grupyWzkaznikow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('10586512-07C3-570E-8889-8AD9FBE18DDF', N'GrupyZlozonosci', N'GrupyZlozonosci', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('6A2C99A8-F408-5D63-8B95-3EB0C1456503', N'jednostkiZOsobowosciaPrawna', N'jednostkiZOsobowosciaPrawna', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('D8A2F553-58A0-5F44-92A7-37BE47A6273C', '6A2C99A8-F408-5D63-8B95-3EB0C1456503', N'SPZOZ', N'Samodzielny publiczny zakład opieki zdrowotnej', 1, 1, 0, 0, '20000101', '002257F5-768D-4F09-8B0D-B6D189131CBD')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('B01DFE6A-22FA-5097-BA37-528576FC9647', '6A2C99A8-F408-5D63-8B95-3EB0C1456503', N'IK', N'Instytucja kultury', 2, 2, 0, 0, '20000101', '002257F5-768D-4F09-8B0D-B6D189131CBD')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('3432EB69-4059-5ED5-8682-8C6896643593', N'KategoriaPrzedsiewziecia', N'KategoriaPrzedsiewziecia', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'kategorieDokumentowPlanistycznych', N'kategorieDokumentowPlanistycznych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D759F835-4EA2-5AC7-8936-404489FBB4BA', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'AutopoprawkaWPF', N'Autopoprawka WPF', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('0FAB7EF2-3D0B-58E7-A1A5-CFC15DECE154', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'PlanFinansowy', N'Plan finansowy', 2, 2, 0, 0, '20000101', '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('7B6F828E-636B-580B-83B1-848390E2D88C', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ProjektBudzetu', N'Projekt budżetu', 3, 4, 0, 0, '20000101', 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F32E99D4-7FF3-5F98-B851-38E1A9AAA092', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ProjektWPF', N'Projekt WPF', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('47CF0396-5D06-562E-B0A8-74F915EA87C8', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ProjektZmianyWPF', N'Projekt zmiany WPF', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C26473B6-756F-5F9F-8574-F70DEB341E37', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'SWPF', N'Symulacja WPF', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('E86A8F7B-0C84-5C74-8A63-B1188E7EE769', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'UchwalaBudzetowa', N'Uchwała budżetowa', 7, 64, 0, 0, '20000101', 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('F78AE23A-6487-5E16-9C71-3711266DF07E', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'UchwalaZmieniajaca', N'Uchwała zmieniająca', 8, 128, 0, 0, '20000101', 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('D83A567F-0476-566A-B215-092B7A6524AD', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'UkladWykonawczy', N'Układ wykonawczy', 9, 256, 0, 0, '20000101', '51C5DEE0-3F05-5AD1-A24B-4EF0CA90DA99')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('640F94AB-51C0-58A2-8BD9-82BF4485A5B9', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'WPF', N'WPF', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('B3EEE404-8134-5EC0-838A-56ADED676B81', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ZarzadzenieZmieniajaceBudzet', N'Zarządzenie zmieniające budżet', 11, 1024, 0, 0, '20000101', '51C5DEE0-3F05-5AD1-A24B-4EF0CA90DA99')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_Nadrzedny_slo_ID) VALUES ('332C95C4-9612-50CA-9EBE-7468FF236D83', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ZmianaPlanuFinansowego', N'Zmiana planu finansowego', 12, 2048, 0, 0, '20000101', '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A5100EAC-D4AB-5504-8D9C-9E5C6CC28B0A', 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A', N'ZmianaWPF', N'Zmiana WPF', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('836506AD-33FB-5AF6-90D0-FF30D8427C82', N'kategorieRegulKontrolnych', N'kategorieRegulKontrolnych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('EF572649-B3DD-5C4B-B380-56D978EA52B6', N'klasyfikacjaDochodowa', N'klasyfikacjaDochodowa', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('52151CDA-F9E0-5205-B3C0-8A043E59108C', N'klasyfikacjaWydatkowa', N'klasyfikacjaWydatkowa', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('76A1C82D-FF5F-527F-985D-0DCD4547D563', N'klasyObiektow', N'klasyObiektow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6FC80CBB-1501-5BD0-9D86-CEEE244F9168', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Dzial', N'Model.Administracja.Dzial', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('961C0099-ACA7-5A3C-BDAB-956A99CF6D69', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.EksportDanych', N'Model.Administracja.EksportDanych', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('072D4F22-762C-572B-BA06-58A715B3AB85', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.EksportDanychStatistica', N'Model.Administracja.EksportDanychStatistica', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('32DD9EB1-2584-579F-ADCB-B4D11C1E1406', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.EventLog', N'Model.Administracja.EventLog', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E86251C4-377F-5137-85C6-5EA2264FD20D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PaczkaSprawozdan', N'Model.Administracja.PaczkaSprawozdan', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A26F8181-9932-5AFB-B6F3-A24B8EC8E621', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PolitykaHasel', N'Model.Administracja.PolitykaHasel', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('858FC770-5AE0-517A-BAB8-4EA11A375EBB', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Rola', N'Model.Administracja.Rola', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DB84516B-2048-56E8-9831-7DC08C341BB9', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Rozdzial', N'Model.Administracja.Rozdzial', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5ED078AE-C583-5156-9968-56F248B02A0B', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieAgregacja', N'Model.Administracja.SprawozdanieAgregacja', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7E0771C8-B40F-5896-B84D-8F2823E8A2AB', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieCzesc', N'Model.Administracja.SprawozdanieCzesc', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('04504351-335A-57DC-BC70-636371463C91', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieKolumna', N'Model.Administracja.SprawozdanieKolumna', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6BB972FC-2E58-5C28-9261-8CFBDAD4CD6C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieOkres', N'Model.Administracja.SprawozdanieOkres', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2E759E3B-482F-5FC8-938A-32BE728496B1', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieRok', N'Model.Administracja.SprawozdanieRok', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AE12532D-6511-5EF4-A1C0-55E16303BAF7', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SprawozdanieWiersz', N'Model.Administracja.SprawozdanieWiersz', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BB781235-95C2-599D-B21B-9F475FF03D0D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.WzorzecWpf', N'Model.Administracja.WzorzecWpf', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('14030B7C-228A-58D8-AE3F-207512C472D9', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ZalogowaniUzytkownicy', N'Model.Administracja.ZalogowaniUzytkownicy', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BA3DA230-5D59-52E4-B248-BD0C2DA5EB82', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.RbUZ', N'Model.Sprawozdania.RbUZ', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D25F011A-3E66-55F0-9ACE-ECAEA98C273D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Bilans', N'Model.Sprawozdania.Bilans', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F8BA11A0-9085-53DD-8D14-2709FB9A5744', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Okres', N'Model.Sprawozdania.Okres', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FA045F8D-5C07-5A1F-A836-4EA61CC3DE8C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb27s', N'Model.Sprawozdania.Rb27s', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CE417EC8-C091-5AA9-B673-8C7356A313EC', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb28nws', N'Model.Sprawozdania.Rb28nws', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B61D7257-26A0-5A97-BED7-BA84ADEDFE26', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb28s', N'Model.Sprawozdania.Rb28s', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5C2B0437-68A3-542B-A0A1-61095F8E55B9', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb30s', N'Model.Sprawozdania.Rb30s', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ACF94B76-6D5B-52B2-864D-DD0666FC22AE', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb34s', N'Model.Sprawozdania.Rb34s', 24, 8388608, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AF3B2332-1639-5B3F-9361-738D880CADEF', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.RbN', N'Model.Sprawozdania.RbN', 25, 16777216, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E2CCB0AD-6703-5367-BCDD-7943C8E2A806', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.RbNDS', N'Model.Sprawozdania.RbNDS', 26, 33554432, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9CE1D7B0-F199-5068-985B-6EBE05FE57EC', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.RbPDP', N'Model.Sprawozdania.RbPDP', 27, 67108864, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6F385854-9623-5CF6-9E55-3B9959B4004E', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.RbZ', N'Model.Sprawozdania.RbZ', 28, 134217728, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9605F583-6D53-5180-8928-DFCD358FBA0F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.SprawozdanieFinansowe', N'Model.Sprawozdania.SprawozdanieFinansowe', 29, 268435456, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E1922499-1E21-5734-94BC-2D7F127415F6', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.SprawozdanieXmlHelper', N'Model.Sprawozdania.SprawozdanieXmlHelper', 30, 536870912, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B6242617-CB65-581E-8E13-A23688292827', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.CzescSubwencji', N'Model.Subwencje.CzescSubwencji', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D03BE6B1-3960-4B3C-AC59-A11586E5CC66', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.RezerwaPodzial', N'Model.Subwencje.RezerwaPodzial', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F07CA053-D26F-4703-A60F-225F2E445C10', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.GeneratorRezerw', N'Model.Subwencje.GeneratorRezerw', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6684C8DA-D5BC-4322-90DA-C4BF0002235C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.Pismo', N'Model.Subwencje.Pismo', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('369DCDE6-E735-5E4C-8FA4-3D0A69EADA9E', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.SzczegolowoscZalacznikaWzor', N'Model.Uchwaly.SzczegolowoscZalacznikaWzor', 31, 1073741824, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('21465263-B637-5811-A442-CB83F06FB7FD', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.UkladDokumentowPlanistycznych', N'Model.Uchwaly.UkladDokumentowPlanistycznych', 32, 2147483648, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8D74C012-705D-536C-9DEB-44EBBB275D8F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.ZalacznikCzescRegulacyjna', N'Model.Uchwaly.ZalacznikCzescRegulacyjna', 33, 4294967296, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('94FB4369-1012-5E0D-9376-132B5F3D9D6A', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.ZrodloFinansowaniaInwestycji', N'Model.Uchwaly.ZrodloFinansowaniaInwestycji', 34, 8589934592, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E1E0F448-E70C-57B3-8BF9-5AA1A0BDCB07', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.Przedsiewziecie', N'Model.UchwalyWPF.Przedsiewziecie', 35, 17179869184, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A687BA74-DB69-52D7-8DAF-69780BA17DBC', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.SymulacjaAnalizaWPF', N'Model.UchwalyWPF.SymulacjaAnalizaWPF', 36, 34359738368, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('51A95D4E-17AE-5ADA-974A-6B610978907F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.SzablonImportuZalacznikaWPF', N'Model.UchwalyWPF.SzablonImportuZalacznikaWPF', 37, 68719476736, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('65DE3354-B253-51F7-9EFF-3612792E78B8', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaDzialow', N'Model.Administracja.ListaDzialow', 38, 137438953472, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DF467657-AA62-5188-B5ED-861031B4A8E6', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaMetaSlownikow', N'Model.Administracja.ListaMetaSlownikow', 39, 274877906944, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F7D23B61-3F15-5C1F-BF74-2ABF6F4863B0', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaDanychKontrolnych', N'Model.Administracja.ListaDanychKontrolnych', 40, 549755813888, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('547207EC-124E-5104-8B95-D9652CB917F9', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaPozycjiUzupelnien', N'Model.Administracja.ListaPozycjiUzupelnien', 41, 1099511627776, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('07E73EC3-AC2C-5989-A62A-21FB43047D3C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaDefinicjiCechJST', N'Model.Administracja.ListaDefinicjiCechJST', 42, 2199023255552, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3CB0F8F2-DFD2-5590-B3EA-E01EFDF4C5E7', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaXslt', N'Model.Administracja.ListaXslt', 43, 4398046511104, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('40286646-EE05-58FE-9398-096261E02C09', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.DefinicjaCechyJST', N'Model.Administracja.DefinicjaCechyJST', 44, 8796093022208, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('80407680-A89D-5B33-8E54-B1414DC4DFBE', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Uzytkownik', N'Model.Administracja.Uzytkownik', 45, 17592186044416, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('66898983-2357-55BF-B675-2EE7389AF22A', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Analiza.ListaSymulacji', N'Model.Analiza.ListaSymulacji', 46, 35184372088832, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4C6BDEE2-976B-5160-A908-A402F372A16B', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Komunikacja.PaczkaKomunikacyjna', N'Model.Komunikacja.PaczkaKomunikacyjna', 47, 70368744177664, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A4159A34-DAA9-55D6-8AE0-111B02D4799F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.FINF', N'Model.Sprawozdania.FINF', 48, 140737488355328, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1C640E21-EFE5-5DD5-9E42-CB169D74CA8D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.Rb27zz', N'Model.Sprawozdania.Rb27zz', 49, 281474976710656, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4E145709-5F03-54B8-B76E-7781D180F42B', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.SP1', N'Model.Sprawozdania.SP1', 50, 562949953421312, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('69A57D5B-4912-5985-93CA-66D049BD23DF', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Dokument', N'Model.Uchwaly.Dokument', 51, 1125899906842624, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8F9D60B9-0A46-5E1D-AFB9-9431F3110877', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Pozycje', N'Model.Uchwaly.Pozycje', 52, 2251799813685248, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('491CAE7A-746B-51EA-97F2-5436105931FE', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.ListaDokumentowWPF', N'Model.UchwalyWPF.ListaDokumentowWPF', 53, 4503599627370496, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('44848E72-51DD-5D50-856B-FA82D0BD3A39', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Haslo', N'Model.Administracja.Haslo', 54, 9007199254740992, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2DD1619B-AF4D-572D-ADAA-C62649A216F4', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.ListaDokumentow', N'Model.Uchwaly.ListaDokumentow', 55, 18014398509481984, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A49F6566-DE80-5094-A728-5540E7D26599', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Common.Lista', N'Model.Common.Lista', 56, 36028797018963968, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D1F3A0C2-58E4-5B43-9A55-0B1B7C2E4A29', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaSzablonyRaporty', N'Model.Administracja.ListaSzablonyRaporty', 57, 72057594037927936, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D0710916-A3EE-5DF3-BDE6-493E0BB40459', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Prawa', N'Model.Administracja.Prawa', 58, 144115188075855872, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('72C62809-F898-579B-AC8D-A0D5F9218DE1', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.AbstractPrawa', N'Model.Administracja.AbstractPrawa', 59, 288230376151711744, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('96F53FD5-D82C-5A09-BB54-88DB70B30EDF', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Opcje', N'Model.Administracja.Opcje', 60, 576460752303423488, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('412F38EF-B605-5748-BAC3-47979FD075F7', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.JednostkaOrganizacyjna', N'Model.Administracja.JednostkaOrganizacyjna', 61, 1152921504606846976, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5D03EBCF-FB8C-59B9-BD9D-A8969E19BCA1', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Cecha', N'Model.Administracja.Cecha', 62, 2305843009213693952, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5333717B-2DA3-5B77-8F81-1ABBA315CAD1', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Grupowanie', N'Model.Administracja.Grupowanie', 63, 4611686018427387904, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F0E2784D-AD97-5D7B-BABC-7F51C35A1D81', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.MetaSlownik', N'Model.Administracja.MetaSlownik', 64, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('77ECC050-70D5-512B-9942-54518BBB77DA', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PozycjaSlownika', N'Model.Administracja.PozycjaSlownika', 65, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D5FCACC7-B513-5443-9567-3DEA32B016EB', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Rozporzadzenie', N'Model.Administracja.Rozporzadzenie', 66, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9D44F454-9F7B-58B2-A124-6D314D121740', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PozycjaUzupelnien', N'Model.Administracja.PozycjaUzupelnien', 67, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5BB28245-C4D0-5502-A701-A184D555AEF2', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Kategoria', N'Model.Administracja.Kategoria', 68, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B8FFA3C8-D03D-5238-86E9-CA20FDE21180', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.RegulaKontrolna', N'Model.Administracja.RegulaKontrolna', 69, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6F240F90-5203-5D18-B53E-B5ED6814AB85', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.DanaKontrolna', N'Model.Administracja.DanaKontrolna', 70, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('83385A27-DCB2-5099-B74E-FC6B75F57597', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.SzablonImportuDanychKontrolnych', N'Model.Administracja.SzablonImportuDanychKontrolnych', 71, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('10C71AFF-8EF3-5BBD-A098-8601565D2197', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.ProgramInwestycyjny', N'Model.Uchwaly.ProgramInwestycyjny', 72, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('097F6A2A-C38A-5937-9EFE-5315010C7753', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Zadanie', N'Model.Uchwaly.Zadanie', 73, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C9CA0488-E64A-5B15-BC03-0FEE0F299340', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.WPF', N'Model.UchwalyWPF.WPF', 74, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C34DB091-8AFE-51C6-BA4C-F76B45EABC4E', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.WPFPrzedsiewziecia', N'Model.UchwalyWPF.WPFPrzedsiewziecia', 75, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('704C873E-C026-5337-AC33-E6A86D239632', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Analiza.Wskaznik', N'Model.Analiza.Wskaznik', 76, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4023E98F-AF54-53FA-89F8-726F72978F9E', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Analiza.Wariant', N'Model.Analiza.Wariant', 77, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2CF26890-46CA-5A99-BBED-FDE7C433F587', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Analiza.Symulacja', N'Model.Analiza.Symulacja', 78, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'kolumnyDanychKontrolnych', N'kolumnyDanychKontrolnych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'kolumnyPozycjiZalacznikowBudzetowych', N'kolumnyPozycjiZalacznikowBudzetowych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7653F8D4-42E5-5C10-912F-090657C4A31E', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_dz_ID', N'poz_dz_ID', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('262A9D8A-5F0F-5619-AE4C-92456C6BF74E', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_roz_ID', N'poz_roz_ID', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2E75EE49-801C-5261-9F8B-0CECD4FBF693', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_par_ID', N'poz_par_ID', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EE134ADA-85C9-537A-9BDB-062142B7FC2C', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_gpr_ID', N'poz_gpr_ID', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0E239F09-C7E0-50CA-9292-D943048ED10F', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_gp_ID', N'poz_gp_ID', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8743736A-52EC-542A-A255-C2F2CB677032', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_fp_ID', N'poz_fp_ID', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DE14E7B4-FA7D-5593-A2F2-D948052A9A2F', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_tyt_ID', N'poz_tyt_ID', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5A82D014-BAB8-5432-93B7-900B52B3BBD3', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_jst_ConstID', N'poz_jst_ConstID', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('355C9CEA-65B8-5208-AD45-6BD14965A3D6', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_Czesc_slo_ID', N'poz_Czesc_slo_ID', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6D7DC5E4-ADE8-5B03-8E06-AA20FD0A6086', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_Finansowanie_slo_ID', N'poz_Finansowanie_slo_ID', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3F944169-4FE2-55C0-94ED-495AF0F5CB14', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_Typ_slo_ID', N'poz_Typ_slo_ID', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('12372634-A58C-5FA2-90B3-F4F1175D100C', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_Wartosc', N'poz_Wartosc', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('506B57C0-766E-5771-A295-328BBAF2E458', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_PrzedZmiana', N'poz_PrzedZmiana', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D91BBAA4-2DD2-558C-9167-5511F54A3147', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_PoZmianie', N'poz_PoZmianie', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8A510C2D-489A-5C2D-A434-3D94800DAC05', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_zfi_ID', N'poz_zfi_ID', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3F337F42-7C52-52CD-87CA-FD1701E6D816', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_zad_ID', N'poz_zad_ID', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A144EF69-E41C-5804-84E3-338D44C63267', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_RokRozpoczecia', N'poz_RokRozpoczecia', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('133DF69C-D6FC-5524-9177-092A3AAB9075', '2BE7EE4E-E136-562B-91ED-649C9EC9EE8A', N'poz_RokZakonczenia', N'poz_RokZakonczenia', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'kolumnyZalacznikaWPF', N'Kolumny załącznika WPF', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9C762E3C-4511-59E6-A107-C467E1B0807D', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Symbol', N'Symbol', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('43E4E29B-80ED-5764-B9EA-22FFECE5E962', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Formula', N'Formuła', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BA116019-8894-5A7B-9A63-6A849CDE4240', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Wyszczegolnienie', N'Wyszczególnienie', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BD5560E1-747C-5E9D-9169-C1A3313B727C', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Wykonanie03', N'Wykonanie 03', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9A211BFA-1265-5307-A4D5-D9C83D9C4CAD', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Wykonanie02', N'Wykonanie 02', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CA641503-053B-5B17-ADB0-8B328AA96A7F', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'Plan3Kwartal01', N'Plan 3 kwartał 01', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DC5674F7-22D7-5920-96B3-85D3A5F242A2', 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F', N'PrzewidywaneWykonanie01', N'Przewidywane wykonanie 01', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('E628844B-E927-5946-8AED-AF37FC89B35E', N'KonfiguracjaAgregacjiSprawozdan', N'KonfiguracjaAgregacjiSprawozdan', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('CE30C896-6EF5-53B9-A5DB-BC3E00FDACB2', N'KonfiguracjaOdmowyPodpisu', N'KonfiguracjaOdmowyPodpisu', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('9AC3B248-75F6-5877-8881-979BEE320FEA', N'kwartaly', N'kwartaly', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9DF3B5FF-7DB4-5A4A-AAAC-D15C6D847B0F', '9AC3B248-75F6-5877-8881-979BEE320FEA', N'1', N'1', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7A3228FF-8034-5D44-9061-94D3C243E9F8', '9AC3B248-75F6-5877-8881-979BEE320FEA', N'2', N'2', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B5483CA3-B7D3-58C4-9CBB-CC28CD50C325', '9AC3B248-75F6-5877-8881-979BEE320FEA', N'3', N'3', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CE1429F3-19DD-508A-AA26-0972B86534A4', '9AC3B248-75F6-5877-8881-979BEE320FEA', N'4', N'4', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('068434F0-D44F-5A5D-8FAD-DAD5B672B0F3', N'ListaKomorek', N'ListaKomorek', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('0E90EF31-2A19-5EA4-9601-5EB913E36318', N'miesiace', N'miesiace', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('66A8DC66-E4D2-5787-A01D-3D584FA94C04', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'1', N'1', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('71BF0EE0-BA66-575C-BD98-3F517F9598F2', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'2', N'2', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('791C1EB1-3C6D-5F9A-8F74-A272149A5E2A', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'3', N'3', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0D2B1A56-1DF2-58EA-9F52-7B53164B4A6B', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'4', N'4', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('39F241E8-9FD9-5D1D-8DCA-570F52B02924', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'5', N'5', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D96F6F42-E852-5FD3-8EA5-7BE7FD41F4B7', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'6', N'6', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F1EB5E3D-ADE1-53F8-A618-BF11FB25B41E', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'7', N'7', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2CFBD226-61B1-5BEF-9754-5DC1ECA08C74', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'8', N'8', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6DB9C29C-7136-592C-B0AD-EE3DD0B2E6C1', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'9', N'9', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('92844022-5B12-5539-93F4-062E85247B44', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'10', N'10', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('28DF1987-D15A-59CD-B396-D29968CAFFDC', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'11', N'11', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0D31BDAB-F039-592E-B23C-4B24D0F9471F', '0E90EF31-2A19-5EA4-9601-5EB913E36318', N'12', N'12', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('BDE81025-4D02-5164-8EB0-D616F589F69A', N'nadkategorieDokumentuPlanistycznego', N'nadkategorieDokumentuPlanistycznego', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8795B022-6FBE-59C1-8BF6-BF2BD0A66FC3', 'BDE81025-4D02-5164-8EB0-D616F589F69A', N'Zarzadzenia', N'Zarzadzenia', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8E5DB0C4-64D5-5C89-BC27-AB06A76235A6', 'BDE81025-4D02-5164-8EB0-D616F589F69A', N'planyFinansowe', N'planyFinansowe', 2, 2, 3743866, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', 'BDE81025-4D02-5164-8EB0-D616F589F69A', N'uchwaly', N'uchwaly', 3, 4, 4171519, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('51C5DEE0-3F05-5AD1-A24B-4EF0CA90DA99', 'BDE81025-4D02-5164-8EB0-D616F589F69A', N'zarzadzenia', N'zarzadzenia', 4, 8, 4171519, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('8C219F35-2E3E-5944-A896-A403DB70CF6D', N'obiektyPodlegajaceWeryfikacji', N'obiektyPodlegajaceWeryfikacji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('67375847-3ED6-50A1-803F-DCACDE5AC79D', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'DokumentPlanistyczny', N'DokumentPlanistyczny', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('152C25BC-27EC-5473-9679-BA47EFCFB91B', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'DokumentSymulacjiWPF', N'DokumentSymulacjiWPF', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2F9F6F13-7685-5552-BFDC-31C71CBA410E', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'DokumentWPF', N'DokumentWPF', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8B70C261-643A-54DA-8F98-58288B5B181B', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'EdytorSymulacjiPrzedsiewziecWPF', N'EdytorSymulacjiPrzedsiewziecWPF', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EF2A800F-9F04-52E2-89A6-B7D40A542CB8', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'F-Inf', N'F-Inf', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1136630E-2515-5E49-9AEC-A5BA888BF615', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'RbUN', N'RbUN', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CB22DB57-93DD-53C3-BD7C-86DC4BCCC87E', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'SP-1', N'SP-1', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7841E932-F355-5B81-BB48-456B24C59686', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'bjed', N'bjed', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('501809A7-9393-511F-9F5B-11CD7F9C25C7', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'bskon', N'bskon', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A745D827-D01D-57F5-A76B-A61CEF941972', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'bwyk', N'bwyk', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('873B6730-3D56-5CDE-8941-103C8F27C624', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'fRzs', N'fRzs', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B254E3F2-7D3F-5FC4-959D-71FEAF6C9EEC', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'fZzf', N'fZzf', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3D11F676-7F9E-57BD-A1C9-532051EDCFC5', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb30', N'rb30', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D0A7807E-F506-5F5B-971C-5A3AAD3A1F39', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb31', N'rb31', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('826CB4F9-6474-552E-BD87-A270338DACE2', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb32', N'rb32', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DD73F771-745C-554A-9235-80CA6684B302', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb33', N'rb33', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C0CE86B1-0F92-5F34-9E5D-9F224707F10E', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb34', N'rb34', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E727D0DC-8873-568A-8187-13D85EA20CBB', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb27s', N'rb27s', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EAB265A9-4732-5518-9900-F5C670AC416F', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb28nws', N'rb28nws', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('464D9F75-1F7C-575F-82CC-D55440FDC98D', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb28s', N'rb28s', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AF912D33-1D0F-518E-8191-189AEE8FFFF9', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb30s', N'rb30s', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('179BFC04-D1CA-5BF9-AA1D-724C221C34B6', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb34s', N'rb34s', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('858B2FF8-04F8-5647-B601-7B4789482A33', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb50d', N'rb50d', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D3BE2936-05B8-54C0-B856-009B9ADC0D7F', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb50w', N'rb50w', 24, 8388608, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3526D8CF-FABD-5667-A46F-729BFF121FC4', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbN', N'rbN', 25, 16777216, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ECECA2E9-FDE0-5575-A7DD-CA1148BFBC2B', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbNDS', N'rbNDS', 26, 33554432, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D23B30D9-CBA6-5941-89E0-46AACF292AE2', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbPDP', N'rbPDP', 27, 67108864, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2A041720-93EF-5864-81A5-52F5BB7801B1', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbST', N'rbST', 28, 134217728, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('32F7B085-A28C-5C67-B23D-3161A92FB102', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbUZ', N'rbUZ', 29, 268435456, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7CAD1DDF-3907-55BD-A622-5E225F072BF9', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbZ', N'rbZ', 30, 536870912, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('39932459-DD65-518A-AB32-F8B91CB04224', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rbZN', N'rbZN', 31, 1073741824, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9D6FF31E-FC1E-51FD-ADA5-24FD2A220E60', '8C219F35-2E3E-5944-A896-A403DB70CF6D', N'rb27zz', N'rb27zz', 32, 2147483648, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID) VALUES ('BB8A4756-725C-5622-BA8D-F41C45498059', N'okresyMF', N'okresyMF', 0, 1, 0, 0, '5D6A8EA5-CB7E-5DB9-8296-D4EABD4CAC51')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('30B9D873-6814-558F-86E9-F47F31F8D5FA', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'1', N'I Kwartał', 1, 1, 1, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D73DA858-34F3-5B99-8DE0-3AA68387219B', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'2', N'II Kwartał', 2, 2, 1, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('77E24B46-847E-56AF-A0CB-59AD905E6338', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'3', N'III Kwartał', 3, 4, 1, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'4', N'IV Kwartał', 4, 8, 1, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5C5F38E9-F550-5905-A930-08C0B164CD7B', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M1', N'M1', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('26BC45BC-C90A-530F-AD80-FAF322B67C8B', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M2', N'M2', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2537CCBF-FF1A-59C1-BD20-65613F59B7C1', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M3', N'M3', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1683F1C8-EF70-53D3-BEEF-42DAC742DA0E', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M4', N'M4', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EAEFAEF6-533F-5090-81F2-AD77F843CEDF', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M5', N'M5', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8490209C-693F-50A7-802E-DB345C21EE76', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M6', N'M6', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ABDD38B5-3651-5736-B812-8C0C5D5B945D', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M7', N'M7', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('98124CB3-D54F-5B23-8DF1-E7FD1F788354', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M8', N'M8', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('16779AD3-2694-5ABD-884E-7A623D6CED24', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M9', N'M9', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FA3CF312-9FB5-573F-B9DE-1472599A851A', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M10', N'M10', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BD06D827-338C-54B2-BFC4-E04B0D5FEBA0', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M11', N'M11', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('52668CC9-7394-588E-AE0B-38066BD181E0', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'M12', N'M12', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C33E602A-D537-5536-8DBC-1BD99E8C66DB', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'P1', N'P1', 17, 65536, 2, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F334A9FD-E341-55E4-91E0-9EB2E390B62D', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'P2', N'P2', 18, 131072, 2, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7F25F536-8148-5877-B073-0D2E5231BA07', 'BB8A4756-725C-5622-BA8D-F41C45498059', N'Z1', N'Zlikwidowane', 19, 262144, 4, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'organWykonawczy', N'organWykonawczy', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('19DDBE45-02DE-5934-893F-85235C9B765E', 'CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'W', N'Wójt', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E3DA9B2D-2458-52AC-9411-A1F495F33249', 'CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'B', N'Burmistrz', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DA9300E2-4707-5C2A-A3AD-794E5C540C31', 'CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'PM', N'Prezydent miasta', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('470DA46A-34FD-5C28-BA13-36BA5ECE4909', 'CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'ZP', N'Zarząd powiatu', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('347F32A5-1D42-52DE-B567-A3E934F6D1F1', 'CA90FB63-90FD-52A9-B7E1-8C2CE8766FCB', N'ZW', N'Zarząd województwa', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('BC145E89-CA05-5CC3-806B-EEC8AA15E422', N'organy', N'organy', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4D2CF226-56C1-5514-8DF8-EDA7BE12D6BD', 'BC145E89-CA05-5CC3-806B-EEC8AA15E422', N'Kierownik Jednostki', N'Kierownik Jednostki', 1, 1, 2050, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A21', 'BC145E89-CA05-5CC3-806B-EEC8AA15E422', N'Rada', N'Rada', 2, 2, 4800, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8B0505F6-DEC7-481D-91A0-74594213BB0B', 'BC145E89-CA05-5CC3-806B-EEC8AA15E422', N'Skarbnik', N'Skarbnik', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('063BF28D-8039-5318-B450-3ECA64111DA2', N'podstawaPrawnaProcNaprawczejWPF', N'podstawaPrawnaProcNaprawczejWPF', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FCCC8C3E-9C25-537B-BB43-FDC22F52763F', '063BF28D-8039-5318-B450-3ECA64111DA2', N'0', N'0', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('E53D2BF7-24CC-5CB3-ACDD-1B9390DBFA96', N'podtypJednostki', N'podtypJednostki', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('EBA0ED9D-979C-55E5-B553-CCC6114BD22F', N'rachunkiDochodowWlanych', N'rachunkiDochodowWlanych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1CF09FF4-E45E-50E1-AE32-1611F577FB57', 'EBA0ED9D-979C-55E5-B553-CCC6114BD22F', N'500', N'500', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('55A7E3AF-73E4-553E-A4B7-AE37664B05EE', N'rodzajeGrupParagrafow', N'rodzajeGrupParagrafow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ED114A04-92DF-4C6B-8DFD-5535097D5F8F', '55A7E3AF-73E4-553E-A4B7-AE37664B05EE', N'Systemowa', N'Systemowa', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3D58F320-5B75-45F1-AF6D-C960A1B1A338', '55A7E3AF-73E4-553E-A4B7-AE37664B05EE', N'SystemowaRozporzadzenie', N'SystemowaRozporzadzenie', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('487BF729-174D-4CB8-B031-2F46857D309F', '55A7E3AF-73E4-553E-A4B7-AE37664B05EE', N'Uzytkownika', N'Uzytkownika', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('07641B28-FA96-54B9-BE4C-C6099D2FB4A7', N'rodzajInstrumentu', N'rodzajInstrumentu', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('9F94359D-C5BB-56D0-89B6-AAB4B0D4F8F4', N'RodzajJednostki', N'RodzajJednostki', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B95DAC8F-7F78-5936-B710-06138BFC4590', N'rodzajPozycjiSymulacjiWPF', N'rodzajPozycjiSymulacjiWPF', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('203737EB-DCEF-57E8-8046-A0844BABF600', N'rozstrzygnieciaNadzorcze', N'rozstrzygnieciaNadzorcze', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BBBAA39B-A275-52B7-9CBC-A08F90E41FE9', '203737EB-DCEF-57E8-8046-A0844BABF600', N'WTrakcieNadzoru', N'WTrakcieNadzoru', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('3A8E2AEA-D093-51D8-8248-CD1176931450', N'SLOWNIK_TYP_CECHY', N'SLOWNIK_TYP_CECHY', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('C49FA50F-FF31-5BA5-B493-F3E810256925', N'slownikiDoKorekty', N'slownikiDoKorekty', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('58D7014E-6D2A-46EA-9495-E9B8D9FC618E', 'C49FA50F-FF31-5BA5-B493-F3E810256925', N'dzialy', N'Działy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('607267B7-5A98-4C59-8FEE-B51A5615B051', 'C49FA50F-FF31-5BA5-B493-F3E810256925', N'rozdzialy', N'Rozdziały', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'SlownikiKlasyfikacji', N'SlownikiKlasyfikacji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B78F28B5-F50F-55B7-89C5-E9D0F28B0873', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'dzialy', N'dzialy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('345BE829-CB2B-534B-851F-B760E19DC59A', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'rozdzialy', N'rozdzialy', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B18DC734-A5A9-5EA2-B207-773BA29DB9F1', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'ParagrafyDochodowe', N'ParagrafyDochodowe', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EFCA3A18-7998-564C-B55F-B5C011CB98E0', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'ParagrafyWydatkowe', N'ParagrafyWydatkowe', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2091F520-8692-56B0-A70E-64101CCF552F', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'ParagrafyPrzychodowe', N'ParagrafyPrzychodowe', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('98C51511-3E6C-54A4-96C9-A4C57E08A5F9', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'ParagrafyRozchodowe', N'ParagrafyRozchodowe', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2255C780-0093-52CA-AADA-86D6515DAC6B', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'CzwartaCyfraDochodow', N'CzwartaCyfraDochodow', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('47FD920E-A482-51A2-A292-DFE7011E289D', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'CzwartaCyfraWydatkow', N'CzwartaCyfraWydatkow', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E220B314-AEE3-59F3-8EF2-2A7FA436247E', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'Finansowanie Paragrafu', N'Finansowanie Paragrafu', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9F4B9733-AEAB-5117-8774-60A644148B35', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'GrupyParagrafowDochodowychSystemowe', N'GrupyParagrafowDochodowychSystemowe', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('52433C6D-5737-5F31-89CC-9C228988B631', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'GrupyParagrafowDochodowychUzytkownika', N'GrupyParagrafowDochodowychUzytkownika', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('34ACA772-AB8C-53A0-8A89-67CDAB7D8691', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'GrupyParagrafowWydatkowychSystemowe', N'GrupyParagrafowWydatkowychSystemowe', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6D52C3D6-8FFC-51BB-8A22-2C06A1F1D7FD', '6442E22E-4F36-5A0E-A2B7-80E9A08C04F9', N'GrupyParagrafowWydatkowychUzytkownika', N'GrupyParagrafowWydatkowychUzytkownika', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'sprawozdania', N'sprawozdania', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'B-Jed', N'B-Jed', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('81B9BE04-5156-5729-AB4A-A4BDF966EC66', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'B-Skon', N'B-Skon', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'B-Wyk', N'B-Wyk', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7EFA325F-FCCD-5094-ACDD-C75D3772F283', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'F-Inf', N'F-Inf', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('93A8C77B-32CB-51FC-BCA0-B43E4801E389', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'F-Rzs', N'F-Rzs', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'F-Zzf', N'F-Zzf', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-27s', N'Rb-27s', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BDCCFE21-CF64-5C12-A6B5-F440C8176280', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-27zz', N'Rb-27zz', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('443D087A-8C53-5E9F-8564-B18F206A1920', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-28nws', N'Rb-28nws', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-28s', N'Rb-28s', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5EFD75D1-AE41-5005-8BAD-A438681C9139', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-30', N'Rb-30', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-30s', N'Rb-30s', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B2AC5489-243A-5F98-80CB-3F0BD06942A6', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-31', N'Rb-31', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CD7581C9-56C0-5385-846B-5E7E3185A715', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-32', N'Rb-32', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('09107E9D-CFCE-5239-A317-41A422E7E47F', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-33', N'Rb-33', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('974B5628-D8C8-5DF1-8E6F-F8530EB9478B', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-34', N'Rb-34', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-34s', N'Rb-34s', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('39626CEF-FC3E-5794-823D-732D0CB637BA', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-50D', N'Rb-50D', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8F80E0EF-CFCE-5742-90F2-356BF4C08548', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-50W', N'Rb-50W', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A683F16A-C036-5114-A8B1-088E1A0851C8', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-N', N'Rb-N', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-NDS', N'Rb-NDS', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-PDP', N'Rb-PDP', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B7A6CADC-36C0-5E79-AB06-03BE6E395B4B', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-ST', N'Rb-ST', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('83FECE59-B0A8-5578-A26C-BCE64D1F8A77', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-UN', N'Rb-UN', 24, 8388608, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0D3488AA-C214-5DE3-8316-2AB23D057647', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-UZ', N'Rb-UZ', 25, 16777216, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7B2B249D-4F98-5BF1-982C-A137670DC8B6', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-Z', N'Rb-Z', 26, 33554432, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F72BDBF2-224E-5DD7-A523-F56CCCD7C643', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'Rb-ZN', N'Rb-ZN', 27, 67108864, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330', N'SP-1', N'SP-1', 28, 134217728, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('3F8E8363-F91D-5BD4-9877-2FDA359DE0D7', N'srodkiSpecjalne', N'srodkiSpecjalne', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('58E168A6-1E0F-5A1D-9F43-C9F4ACDD059F', '3F8E8363-F91D-5BD4-9877-2FDA359DE0D7', N'200', N'200', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('2AFFBA79-EB0E-547B-8D5C-298E6A2468DE', N'statusyDanychKontrolnych', N'statusyDanychKontrolnych', 0, 1, 0, 1)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6523DAF9-DCA9-522C-87E5-BA161F163028', '2AFFBA79-EB0E-547B-8D5C-298E6A2468DE', N'roboczy', N'roboczy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('105C3708-B792-56B7-B7E3-99C7222EC0BF', '2AFFBA79-EB0E-547B-8D5C-298E6A2468DE', N'zatwierdzony', N'zatwierdzony', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('C097B00F-BC8E-57E5-AD1D-03731D7192B8', N'statusyDokumentowPlanistycznychJO', N'Statusy dokumentów planistycznych JO', 0, 1, 1, 1, '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AE5F3C1D-C2A2-5F36-9306-5BE39E3C6AB0', 'C097B00F-BC8E-57E5-AD1D-03731D7192B8', N'Roboczy', N'Roboczy', 1, 1, 4326401, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('032652BD-2927-592C-9C0E-276B647BB018', 'C097B00F-BC8E-57E5-AD1D-03731D7192B8', N'Zatwierdzony', N'Zatwierdzony', 2, 2, 703512, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9D3DC2EE-B431-5975-B358-2E5677E4204A', 'C097B00F-BC8E-57E5-AD1D-03731D7192B8', N'Wyslany', N'Wysłany', 3, 4, 656406, 132, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AF119AB7-A831-520E-B872-709D0D665636', 'C097B00F-BC8E-57E5-AD1D-03731D7192B8', N'Zamkniety', N'Zamknięty', 4, 8, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('0B035CFB-CBCA-57D8-BC51-A30432226122', N'statusyDokumentowPlanistycznychJST', N'Statusy dokumentów planistycznych JST', 0, 1, 1, 1, '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7C4B37BF-F930-5324-B2A5-48E243C7F753', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'Roboczy', N'Roboczy', 1, 1, 4326401, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2A0D35DF-C70F-5D63-9932-C3CE7B10290A', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'Zatwierdzony', N'Zatwierdzony', 2, 2, 144400, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BA4CA2FC-114D-5521-BD87-536189625A6A', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'Uchwalony', N'Uchwalony', 3, 4, 695320, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('17DCB1BA-F159-59EA-B142-72E166AF2A37', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'WyslanyDoRio', N'Wysłany do RIO', 4, 8, 656406, 132, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9F9B2235-257D-5B98-AEE1-2FEDAFE233E3', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'DoSprostowania', N'Do sprostowania', 5, 16, 1967120, 128, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('75014F99-7A19-53AD-985E-24F1A90C6CB8', '0B035CFB-CBCA-57D8-BC51-A30432226122', N'Zamkniety', N'Zamknięty', 6, 32, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('E9036F49-3119-52F9-8C64-211EEF20B57D', N'statusyDokumentowPlanistycznychMF', N'Statusy dokumentów planistycznych MF', 0, 1, 1, 1, '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A4FEA402-DDF8-525B-B39A-A366F849897E', 'E9036F49-3119-52F9-8C64-211EEF20B57D', N'Wplynal', N'Wpłynął', 1, 1, 721937, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DB8335A2-3EE3-5CD2-BEA0-3951AC7F0CC2', 'E9036F49-3119-52F9-8C64-211EEF20B57D', N'Zamkniety', N'Zamknięty', 2, 2, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'statusyDokumentowPlanistycznychRIO', N'Statusy dokumentów planistycznych RIO', 0, 1, 1, 1, '64BAFA5C-6DC8-427F-9253-8DBD2EEDA90C', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CE01AC5A-CDDD-4365-8A63-561BA38E3FDE', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'Roboczy', N'Roboczy', 0, 64, 131073, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6FBF8586-0473-5147-B30F-658E4394C676', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'Wplynal', N'Wpłynął', 1, 1, 4915217, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3E3AB586-0D81-51A8-81C0-72E4E7A93B71', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'Zweryfikowany', N'Zweryfikowany', 2, 2, 663568, 8, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F07A1DD7-8EA3-5F1A-963A-A3A68C41A969', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'RozstrzygniecieNadzorcze', N'Rozstrzygnięcie nadzorcze', 3, 4, 671760, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2C2F962B-6E15-53B5-93A2-B214237F0AF5', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'DoWyslania', N'Do wysłania', 4, 8, 661520, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('04FC70B1-A1FB-5831-A3BA-CD065DB41308', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'Wyslany', N'Wysłany', 5, 16, 655382, 132, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EB081D18-23C8-5801-99E2-46BE546F5FA1', 'D5EB8BE1-4303-5F84-ACAA-86AC1B34B86D', N'Zamkniety', N'Zamknięty', 6, 32, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('4798CA58-D302-51B8-A362-DC4A2F24D78B', N'statusyDokumentowSymulacjiWPF', N'Statusy symulacji WPF', 0, 1, 1, 1, 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0C2257A4-A288-502B-B723-E5956D6B31FF', '4798CA58-D302-51B8-A362-DC4A2F24D78B', N'Robocza', N'Robocza', 1, 1, 4195329, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FA004AA6-1201-5AE8-859B-17BADB5E975C', '4798CA58-D302-51B8-A362-DC4A2F24D78B', N'Zamknieta', N'Zamknięta', 2, 2, 1040, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'statusyDokumentowWPF_JST', N'Statusy dokumentów WPF JST', 0, 1, 1, 1, 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2B2CE465-FCAE-5095-A35D-E016E77B1ABE', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'Roboczy', N'Roboczy', 1, 1, 4326401, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D7E661BF-F30A-5338-A49D-3156B9D2655C', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'Zatwierdzony', N'Zatwierdzony', 2, 2, 144400, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B03E867B-5E84-5067-A214-4A6880921D89', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'Uchwalony', N'Uchwalony', 3, 4, 695320, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('09FFC048-20F3-5156-B602-4E1FAD66604D', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'WyslanyDoRio', N'Wysłany do RIO', 4, 8, 656406, 132, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F1814D64-C31E-5EB1-AFFE-89EE3C213FC3', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'DoSprostowania', N'Do sprostowania', 5, 16, 1967120, 128, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1A6A0FC8-47C8-5842-A57C-810B1DE5CEA6', 'EEE90FD2-A82E-5E15-80B4-4659A42B00DE', N'Zamkniety', N'Zamknięty', 6, 32, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('4B83BBF3-C2EF-50A9-974D-886D8989AF6A', N'statusyDokumentowWPF_MF', N'Statusy dokumentów WPF MF', 0, 1, 1, 1, 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A7FCFA05-9262-4E32-8B06-D678EAFA93BA', '4B83BBF3-C2EF-50A9-974D-886D8989AF6A', N'Roboczy', N'Roboczy', 0, 4, 132097, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('488672D4-0D29-59FA-BFC7-29A927475B3A', '4B83BBF3-C2EF-50A9-974D-886D8989AF6A', N'Wplynal', N'Wpłynął', 1, 1, 4916241, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8ED08C21-59AE-5829-A422-7E3ED835B5DA', '4B83BBF3-C2EF-50A9-974D-886D8989AF6A', N'Zamkniety', N'Zamknięty', 2, 2, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'statusyDokumentowWPF_RIO', N'Statusy dokumentów WPF RIO', 0, 1, 1, 1, 'AEDA8932-6C76-50B4-986E-AE2B4D096C71', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('26A589FB-D75E-4C59-9DC3-E566BDB5610F', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'Roboczy', N'Roboczy', 0, 64, 131073, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FB9FF88C-465C-5ECD-8B66-B3EF9947A75F', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'Wplynal', N'Wpłynął', 1, 1, 4915217, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('790CD014-760C-569E-89DA-5C8DB7B62268', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'Zweryfikowany', N'Zweryfikowany', 2, 2, 663568, 8, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('933B8C6C-F424-576E-8EDC-1D6B3B43AEDD', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'RozstrzygniecieNadzorcze', N'Rozstrzygnięcie nadzorcze', 3, 4, 671760, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('52016CAE-A109-59E5-B9B5-21335C78525B', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'UdzielonoZgodyNaSprostowanie', N'Udzielono zgody na sprostowanie', 4, 8, 655376, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8C5E2D36-25B4-5000-906E-51943679E631', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'ZgodaNaSprostowanieWyslana', N'Wysłano zgodę na sprostowanie', 5, 16, 2752528, 128, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0A5543F5-16E5-5919-8F6C-CB04B3ECC907', '1EF7BD0A-625B-5BE4-BF21-09643CE864C2', N'Zamkniety', N'Zamknięty', 6, 32, 656400, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('A8EA45A1-15A4-51FE-B548-DF54B7438E18', N'statusyRegulKontrolnych', N'Statusy reguł kontrolnych', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AA453E6E-B2A0-5EFD-8043-861AA4B147AF', 'A8EA45A1-15A4-51FE-B548-DF54B7438E18', N'Aktywna', N'Aktywna', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FC1B42F2-DAC3-53DA-8B5F-3226F445B816', 'A8EA45A1-15A4-51FE-B548-DF54B7438E18', N'Nieaktywna', N'Nieaktywna', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('47BE60FE-CBE9-5F6C-8DB5-C934AF4C3332', N'statusyRozporzadzen', N'statusyRozporzadzen', 0, 1, 0, 1)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('36862EF9-D34A-497C-AA3C-7B4C2C8A8738', '47BE60FE-CBE9-5F6C-8DB5-C934AF4C3332', N'Zatwierdzony', N'Zatwierdzony', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('C97EF341-CE54-5A09-BBF3-C3FFE8FABC2E', N'statusySprawozdanJO', N'Statusy sprawozdań JO', 0, 1, 1, 1, 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C546734-8698-5DD6-A854-CF6A50985DB7', 'C97EF341-CE54-5A09-BBF3-C3FFE8FABC2E', N'WTrakcieSporzadzania', N'W trakcie sporządzania', 1, 1, 1, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('65FE4000-53A6-5841-B704-C6238F717913', 'C97EF341-CE54-5A09-BBF3-C3FFE8FABC2E', N'DoPodpisu', N'Do podpisu', 2, 2, 8928, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B7CBADBC-0B78-5515-97E3-6C5B8D0D2164', 'C97EF341-CE54-5A09-BBF3-C3FFE8FABC2E', N'DoWyslania', N'Do wysłania', 3, 4, 74360, 4, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('00B05C58-4A79-5B42-AFAD-A90982E562E4', 'C97EF341-CE54-5A09-BBF3-C3FFE8FABC2E', N'Wyslane', N'Wysłane', 4, 8, 65638, 132, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'statusySprawozdanJST', N'Statusy sprawozdań JST', 0, 1, 1, 1, 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3258B9A9-2CEE-5B2B-A60C-A1D65C560CDC', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'WTrakcieSporzadzania', N'W trakcie sporządzania', 1, 1, 257, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E793D576-C814-55AC-AC9A-B2726F3131B9', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'Zagregowane', N'Zagregowane', 2, 2, 4384, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2F10FE02-B174-51AA-8475-F50A52DD06B2', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'DoPodpisu', N'Do podpisu', 3, 4, 8928, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8E62510D-8590-5D1D-87E6-5696C8A22932', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'DoWyslania', N'Do wysłania', 4, 8, 75384, 4, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D25968F4-0D1E-54A9-8ABF-905BD618B503', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'Wyslane', N'Wysłane', 5, 16, 65638, 132, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('45553AAA-EF52-552A-8373-CE28FB8BCE8E', '97EB2921-39D5-5A68-AE9F-994C652E1AC2', N'DoSkorygowania', N'Do skorygowania', 6, 32, 81952, 128, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'statusySprawozdanMF', N'Statusy sprawozdań MF', 0, 1, 1, 1, 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('130D2B47-CA3A-5937-A9CF-4780EDB49A6E', '9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'Wplynelo', N'Wpłynęło', 1, 1, 33, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8EC8853D-AEBB-5004-A72C-1719474F043A', '9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'Zweryfikowane', N'Zweryfikowane', 2, 2, 66080, 8, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B5501EE2-63EA-5735-9C4A-4C90A22D1FC3', '9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'DoSkorygowania', N'Do skorygowania', 3, 4, 65568, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5BFC544C-4996-55EC-83B6-9D478D6C366F', '9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'ZadanieKorektyWyslane', N'Wysłano zadanie korekty', 4, 8, 98340, 128, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('21034FBA-127E-544D-A59D-F2681C851567', '9C6C8C42-39CD-5ABA-BFFA-FF32FD7EFF79', N'Zatwierdzone', N'Zatwierdzone', 5, 16, 65568, 2, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy, mslo_Atrybut_mslo_ID, mslo_Atrybut2_mslo_ID) VALUES ('31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'statusySprawozdanRIO', N'Statusy sprawozdań RIO', 0, 1, 1, 1, 'B7BB4347-13D4-5CB5-8275-DBCF43D235CA', '3273C419-61BE-5B76-A336-AE4BC6FD8B49')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('46F8FC50-7895-57A5-B330-EA69146CC57C', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'Wplynelo', N'Wpłynęło', 1, 1, 33, 1, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F0E50762-4B92-59AE-89B3-DCF84E85FA41', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'PoprawnyZnacznik', N'Poprawny znacznik', 2, 2, 67616, 12, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7720ACD3-CBD5-52C9-A2D0-2DFBD9ECDE5D', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'Zweryfikowane', N'Zweryfikowane', 3, 4, 66080, 8, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BBA7951E-3A07-5622-B13A-FF2584BA39A3', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'DoSkorygowania', N'Do skorygowania', 4, 8, 65568, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F9C1AAC0-0A46-5BE0-A032-1E7DEB43AA1F', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'ZadanieKorektyWyslane', N'Wysłano zadanie korekty', 5, 16, 98340, 128, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F956E802-EE88-54EB-AB80-D2F8A10074B0', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'DoWyslania', N'Do wysłania do MF', 6, 32, 65712, 4, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BE981B6E-853C-5D0F-B852-8BE84D87FB94', '31E9D16C-0CAF-52A6-A917-EE66AA2D48B5', N'Wyslane', N'Wysłane do MF', 7, 64, 65574, 132, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('BB883CC4-3468-5DF2-AD43-8908A659DE43', N'statusyWyliczen', N'Statusy wyliczeń', 0, 1, 1, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('833371AD-88CF-5B2B-AAD0-A78175BAB0C9', 'BB883CC4-3468-5DF2-AD43-8908A659DE43', N'Robocze', N'Robocze', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('21E9AEA1-9791-4064-A75E-7591220016F3', 'BB883CC4-3468-5DF2-AD43-8908A659DE43', N'Zatwierdzone', N'Zatwierdzone', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('666C2AED-54B8-597A-8982-B93855A3FEDB', N'symbolWaluty', N'symbolWaluty', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('A9F5E7DD-1229-52B9-B505-414ACD8B1002', N'Szczegolowosc', N'Szczegolowosc', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B7D2BF9A-5005-5AAB-BB55-729789589CCC', N'TypOkresuSOLTENOR', N'TypOkresuSOLTENOR', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3764057A-437B-5D17-9BCA-4D6E932B1531', 'B7D2BF9A-5005-5AAB-BB55-729789589CCC', N'Miesiac', N'Miesiac', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BE4CFB13-3570-53E0-B01B-4487BB942236', 'B7D2BF9A-5005-5AAB-BB55-729789589CCC', N'OkresMF', N'OkresMF', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('CC988C32-A17A-5EF8-B4A8-5260295881F0', N'typyDanychDoUpowaznien', N'typyDanychDoUpowaznien', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EFE57D61-FC47-56FD-BB08-78A8BF8937B0', 'CC988C32-A17A-5EF8-B4A8-5260295881F0', N'SlownikPozycji', N'SlownikPozycji', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('EA62B87E-3548-56B4-83D2-1E9FF884C469', N'typyDanychKontrolnych', N'typyDanychKontrolnych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A69A352B-1A7B-5DAC-BDCF-FC04AA1D52B2', 'EA62B87E-3548-56B4-83D2-1E9FF884C469', N'dotacja', N'dotacja', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9AF55D43-F39C-578B-A00D-3A676D9172C0', 'EA62B87E-3548-56B4-83D2-1E9FF884C469', N'informacjaCITdoRb-27s', N'informacjaCITdoRb-27s', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DD7A9F76-D608-5243-A89F-BDFA0F62DFC8', 'EA62B87E-3548-56B4-83D2-1E9FF884C469', N'informacjaCITwgUS', N'informacjaCITwgUS', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('323C8895-23D9-5FF4-A251-6A1342354837', 'EA62B87E-3548-56B4-83D2-1E9FF884C469', N'informacjaRocznaPITdoRb-27s', N'informacjaRocznaPITdoRb-27s', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DF45A6A9-7EDF-568D-9A30-3D9EDD041AEF', 'EA62B87E-3548-56B4-83D2-1E9FF884C469', N'subwencja', N'subwencja', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'typyDokumentowPlanistycznych', N'typyDokumentowPlanistycznych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F141C049-A164-48B5-9FC5-28F3CA8E5095', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'PlanFinansowy', N'PlanFinansowy', 1, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C0D13222-60DA-57F1-89BC-C10B21A83760', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'PlanFinansowyDoProjektuBudżetu', N'PlanFinansowyDoProjektuBudżetu', 2, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('51404CF9-64F8-5344-950C-F03C6411BA53', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'Projekt', N'Projekt', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E6546796-13D2-4A28-A5F5-561C88EA818D', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'ProjektWPF', N'ProjektWPF', 4, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('445921DF-AB06-528D-8DCB-13D6C9D2DA89', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'Uchwala', N'Uchwala', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5DD1284B-87AB-5C2A-AD9A-CDA519385788', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'UchwalaZarzadzenieRio', N'UchwalaZarzadzenieRio', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DC5F09ED-FA69-498D-AE04-2D83A87FA907', 'DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2', N'WPF', N'WPF', 7, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('ED4EF039-83A0-51CD-84BC-EEF23E977281', N'typyFinansowanParagrafow', N'typyFinansowanParagrafow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C04462BB-BAEF-52AE-B069-DCBF37202B9D', 'ED4EF039-83A0-51CD-84BC-EEF23E977281', N'CzwartaCyfraDochodow', N'CzwartaCyfraDochodow', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('52A698AE-4720-5D5E-88D6-F0199AE444C0', 'ED4EF039-83A0-51CD-84BC-EEF23E977281', N'CzwartaCyfraWydatkow', N'CzwartaCyfraWydatkow', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('CA651548-7B99-59D5-926F-85A4EF0527F7', N'typyGrupowan', N'typyGrupowan', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('80755A29-CB1D-4B67-98C6-9907AD741A30', 'CA651548-7B99-59D5-926F-85A4EF0527F7', N'Dynamiczne', N'Dynamiczne', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4D9817AB-5AA0-5B29-B17C-35B451A2758E', 'CA651548-7B99-59D5-926F-85A4EF0527F7', N'Statyczne', N'Statyczne', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B3A70E47-5606-5CC0-8431-5CBEB9F3D198', N'typyJednostekSubwencja', N'typyJednostekSubwencja', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'typyJst', N'typyJst', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2514A8D9-CEA1-4AB4-9115-1797C18593CD', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'FC', N'FC', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F0FAB364-30DF-5E62-8208-56B76E1D3E1C', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'G', N'G', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AA41E3AC-0B83-4686-B468-733A496073F3', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'GP', N'GP', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8DFB9976-C5E4-5EA0-BA36-21D66D20C93D', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'JB', N'JB', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('002257F5-768D-4F09-8B0D-B6D189131CBD', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'JOP', N'JOP', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A8B17E7C-B249-5396-BCD6-E077F1F0938E', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'JP', N'JP', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('667EF16C-5B6A-585E-983D-6F686BC41FF4', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'M', N'M', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FF0746AD-251B-4E61-ACA0-8ACA34B723B8', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'ORG', N'ORG', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2394318E-39A4-5688-A473-A14E434A65F2', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'P', N'P', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8A2AE532-80BA-4003-9567-9C43373B9F8C', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'RDW', N'RDW', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('74EB00BE-FDC1-4C60-99DE-B10BA450119B', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'SS', N'SS', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AE8476DA-5C9E-51A3-B878-E494C185463A', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'W', N'W', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4E46652E-7103-4CF4-8FAD-1F1FBA3E4671', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'WRSJO', N'WRSJO', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('619AEC95-EE20-5B49-AE61-ACA69B30EC1A', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'Z', N'Z', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E7A6A137-A8FF-46E3-BFF0-DCC5D7FA7932', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'ZB', N'ZB', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C9E7B52-6A1D-4F0E-9B84-2E5D1A7C6F30', '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5', N'RIO', N'RIO', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DA16CC64-F9D9-46E6-B0FF-F8C3E59E52A6', 'B3A70E47-5606-5CC0-8431-5CBEB9F3D198', N'G', N'Gminy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('068F0221-8023-4D76-A400-113F7EB2DD7D', 'B3A70E47-5606-5CC0-8431-5CBEB9F3D198', N'M', N'Miasta na prawach powiatu', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8D084AFE-AD3A-45F6-89CD-10281DB57675', 'B3A70E47-5606-5CC0-8431-5CBEB9F3D198', N'P', N'Powiaty', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8DC71EE9-08C0-4EB3-95E3-1B27050B4FB6', 'B3A70E47-5606-5CC0-8431-5CBEB9F3D198', N'W', N'Województwa', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'typyOdbiorcow', N'typyOdbiorcow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C73510C8-88CB-431F-BAC3-318FA21F1FAD', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'DFST MF', N'DFST MF', 1, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('852613F7-D7AA-5AD3-9B51-3325F42D8A6A', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'GGK', N'GGK', 2, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('67BDDC0D-91E7-4CC7-8B5F-0F80CC1F1338', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'JO', N'JO', 3, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5D07DE69-A056-403D-A32C-AE08B2343A44', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'JST', N'JST', 4, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2FE1BB54-FB3E-5404-8D3B-2075F0AEA6D4', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'KBW', N'KBW', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BAA6230A-D5D2-4139-BF5F-DA3085CEBE13', 'FCADF702-E8C2-5BDB-91EC-7170A00F6A58', N'RIO', N'RIO', 6, 4, 0, 0, '20000101')
UPDATE [dbo].[ad_Slownik] SET slo_Nadrzedny_slo_ID = CASE WHEN slo_Kod IN (N'G', N'M', N'P', N'W', N'Z') THEN '5D07DE69-A056-403D-A32C-AE08B2343A44' WHEN slo_Kod = N'RIO' THEN 'BAA6230A-D5D2-4139-BF5F-DA3085CEBE13' ELSE '67BDDC0D-91E7-4CC7-8B5F-0F80CC1F1338' END WHERE slo_mslo_ID = '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5'
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('9B5F64F1-9759-5E59-8CCC-F28ECA85D207', N'typyOkresowSprawozdawczych', N'typyOkresowSprawozdawczych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('92DC1117-D112-54DF-9B8E-D17FFFF1E328', '9B5F64F1-9759-5E59-8CCC-F28ECA85D207', N'Miesiac', N'Miesiac', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0D9C8C1B-1BB2-4DF6-B51A-7B0229C8C129', '9B5F64F1-9759-5E59-8CCC-F28ECA85D207', N'OkresMF', N'OkresMF', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('5D6A8EA5-CB7E-5DB9-8296-D4EABD4CAC51', N'typyOkresowSprawozdawczychMF', N'typyOkresowSprawozdawczychMF', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('775580B8-4C41-54B9-AC2D-B373465370AD', '5D6A8EA5-CB7E-5DB9-8296-D4EABD4CAC51', N'Kwartal', N'Kwartal', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('433F1EF0-E294-5598-94C2-6BFD0EE074AE', '5D6A8EA5-CB7E-5DB9-8296-D4EABD4CAC51', N'Podatkowy', N'Podatkowy', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8DDA699C-6634-5195-A05A-7094378B13DE', '5D6A8EA5-CB7E-5DB9-8296-D4EABD4CAC51', N'Zlikwidowane', N'Zlikwidowane', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('D6CD1031-E293-5840-9161-E971E70F6DFD', N'typyParagrafów', N'typyParagrafów', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 'D6CD1031-E293-5840-9161-E971E70F6DFD', N'Dochodowy', N'Dochodowy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9AB984F8-8E78-5C23-9F18-FDE1B386C7F4', 'D6CD1031-E293-5840-9161-E971E70F6DFD', N'Przychodowy', N'Przychodowy', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3F29A367-3BCA-5FA2-BA11-FCA9708B99CC', 'D6CD1031-E293-5840-9161-E971E70F6DFD', N'Rozchodowy', N'Rozchodowy', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FE43D57D-0369-5BFE-B665-69E8F42454F2', 'D6CD1031-E293-5840-9161-E971E70F6DFD', N'Wydatkowy', N'Wydatkowy', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('EAF0D4AC-42E1-5C3F-AD88-555076DED8DF', N'typyPozycjiPlanowJPB', N'typyPozycjiPlanowJPB', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2335541F-1D88-5D7A-8048-6C7DE2BF927E', 'EAF0D4AC-42E1-5C3F-AD88-555076DED8DF', N'BilansOtwarcia', N'BilansOtwarcia', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D77B31BA-AF4D-536C-BAFB-5E3DF2C4DEA2', 'EAF0D4AC-42E1-5C3F-AD88-555076DED8DF', N'BilansZamkniecia', N'BilansZamkniecia', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('781FB986-9448-5301-98F3-A1FD74E0B05E', 'EAF0D4AC-42E1-5C3F-AD88-555076DED8DF', N'koszt', N'koszt', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FDFD16D5-9550-5986-B06F-1E23C73A2D7D', 'EAF0D4AC-42E1-5C3F-AD88-555076DED8DF', N'przychod', N'przychod', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DodawanieDozwolone, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('1179910F-82A7-58CC-B90B-D157BF29066D', N'typySlownikow', N'typySlownikow', 0, 1, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C8CACB26-9B5D-59DE-B393-F199534FDE14', '1179910F-82A7-58CC-B90B-D157BF29066D', N'Uzytkownika', N'Uzytkownika', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('098056AF-4F06-4E40-AF58-58920BA52838', '1179910F-82A7-58CC-B90B-D157BF29066D', N'Systemowe', N'Systemowe', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('2721C803-B1DB-5F55-8F41-671623FFADBB', N'typyTytulow', N'typyTytulow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2F08022D-8A0E-5C9A-A647-1860FA3D7741', '2721C803-B1DB-5F55-8F41-671623FFADBB', N'SzczegolyPrzychodow', N'SzczegolyPrzychodow', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FE9503B9-2FE3-5BCA-8DBC-FBB85FC20025', '2721C803-B1DB-5F55-8F41-671623FFADBB', N'SzczegolyRozchodowy', N'SzczegolyRozchodowy', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('AC5D84F7-F333-5545-8DA5-96B6F04A06CE', '2721C803-B1DB-5F55-8F41-671623FFADBB', N'ZadaniaWydatkowe', N'ZadaniaWydatkowe', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8872D78F-DCBD-567E-82E2-3721EED55E99', '2721C803-B1DB-5F55-8F41-671623FFADBB', N'ZadaniaDochodowe', N'ZadaniaDochodowe', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('8093B17C-B265-4608-A0F5-16EE48B31775', N'typyUkladowDokumentowPlanistycznych', N'typyUkladowDokumentowPlanistycznych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('35A77993-6947-51EF-A635-F4A6A107678A', '8093B17C-B265-4608-A0F5-16EE48B31775', N'Projekty', N'Projekty', 1, 1, 68, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0F72845D-B304-538D-A353-294D0F80CC58', '8093B17C-B265-4608-A0F5-16EE48B31775', N'Uchwaly', N'Uchwaly', 2, 2, 56, 0, '20080101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd, slo_DataDo) VALUES ('AA36AC3F-605A-5675-AEC1-C4607225DDAC', '8093B17C-B265-4608-A0F5-16EE48B31775', N'UchwalyDo2008', N'UchwalyDo2008', 3, 4, 56, 0, '20000101', '20071231')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('B6BAB2D0-74A5-5651-8AEB-2E28FF1A1FC1', N'typyWariantow', N'typyWariantow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('6E536C13-D755-5D76-9E21-63160201A287', N'typyWynikowWeryfikacji', N'typyWynikowWeryfikacji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('31B55547-1412-5FD8-A6E0-5349701061AD', '6E536C13-D755-5D76-9E21-63160201A287', N'Blad', N'Blad', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8B08D542-E121-54E8-BAC1-08D8B447D893', '6E536C13-D755-5D76-9E21-63160201A287', N'Informacja', N'Informacja', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('81EFA468-1FA2-55A5-926A-ABA417E44550', '6E536C13-D755-5D76-9E21-63160201A287', N'Ostrzezenie', N'Ostrzezenie', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('36BD49D0-3DE6-5AC9-B1D3-507E7BDE5AF5', N'typyZadanDochodowych', N'typyZadanDochodowych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F21ACBB7-86F1-5BD0-8C91-678B0D54EBC4', '36BD49D0-3DE6-5AC9-B1D3-507E7BDE5AF5', N'zadanieDochodowe', N'zadanieDochodowe', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('A4B899D6-F035-5589-9426-DAEE3B9DBB20', N'typyZadanWydatkowych', N'typyZadanWydatkowych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_LiczbaMnoga, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C224D28D-EFBB-5507-ABE0-D81F6748B748', 'A4B899D6-F035-5589-9426-DAEE3B9DBB20', N'zadanieBiezace', N'Zadanie bieżące', N'Zadania bieżące', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_LiczbaMnoga, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BF792BE2-3A91-5C78-86FA-1DF49FC46D52', 'A4B899D6-F035-5589-9426-DAEE3B9DBB20', N'zadanieInwestycyjne', N'Zadanie inwestycyjne', N'Zadania inwestycyjne', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('4E249615-3720-5A11-B825-FA7E16A51F20', N'typyZrodelPrzychodowRozchodow', N'typyZrodelPrzychodowRozchodow', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7ECBBE04-9021-55D7-AAA2-BEAA81A5DC65', '4E249615-3720-5A11-B825-FA7E16A51F20', N'zrodloPrzychodowRozchodow', N'zrodloPrzychodowRozchodow', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('5B1CB68F-35F8-562B-9015-3054F0458824', N'TypZalacznikaSymulacjiWPF', N'TypZalacznikaSymulacjiWPF', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('00C6E66C-9282-54CA-B87B-576CA58890E7', '5B1CB68F-35F8-562B-9015-3054F0458824', N'SymulacjaOgolna', N'SymulacjaOgolna', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('943A3013-16CC-5F0E-B8EC-4370C713EDB4', '5B1CB68F-35F8-562B-9015-3054F0458824', N'SymulacjaPrzedsiewziec', N'SymulacjaPrzedsiewziec', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A1F2BA70-1789-5E50-9744-306A978E3F3B', '5B1CB68F-35F8-562B-9015-3054F0458824', N'WPFAnaliza', N'WPFAnaliza', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E6870452-D3ED-570E-AD20-9A4CCC5332CD', '5B1CB68F-35F8-562B-9015-3054F0458824', N'WPFBazowy', N'WPFBazowy', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('4DB1CACA-C362-541C-9396-4C32B6AC66A6', N'WPF', N'WPF', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4B936B48-E7EB-54A4-8103-AADA2B126352', '4DB1CACA-C362-541C-9396-4C32B6AC66A6', N'WPF', N'WPF', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('1D074CCE-C4A0-5EBD-8EE1-DA1FC6265416', N'wymagalnoscKolumnWNiepelnejSzczegolowosci', N'wymagalnoscKolumnWNiepelnejSzczegolowosci', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('3BC4B430-3577-5880-A2E8-52B68DC98453', N'wymagalnoscKolumnWPelnejSzczegolowosci', N'wymagalnoscKolumnWPelnejSzczegolowosci', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('8538D268-C412-559E-9607-2F3EAD947C56', N'wynikOpiniowania', N'wynikOpiniowania', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('9E19A6F7-3E32-55D0-9DC5-414A34F2B49A', N'zakladyBudzetowe', N'zakladyBudzetowe', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1BD91FF0-8272-5D2C-9178-582E2C744C85', '9E19A6F7-3E32-55D0-9DC5-414A34F2B49A', N'100', N'100', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('BEC6E9D0-B654-5208-8C9B-11FD1084E23F', N'zalacznikiDokPlanWNiepelnejSzczegolowosci', N'zalacznikiDokPlanWNiepelnejSzczegolowosci', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('89389309-A0C9-5190-8C33-3D6138080491', 'BEC6E9D0-B654-5208-8C9B-11FD1084E23F', N'Dochody', N'Dochody', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('486285C0-ECFA-5195-8F1C-A2AC32895285', 'BEC6E9D0-B654-5208-8C9B-11FD1084E23F', N'Wydatki', N'Wydatki', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'zalacznikiDokPlanWPelnejSzczegolowosci', N'zalacznikiDokPlanWPelnejSzczegolowosci', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D16594F3-BC4C-49B2-885B-20705EF9553F', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'Dochody', N'Dochody', 1, 2, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7997E69D-09F6-49DE-BDDE-AE1890B482AC', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'Wydatki', N'Wydatki', 2, 65536, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('885BB4FA-EA07-4847-A48C-81C92001961E', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'Przychody', N'Przychody', 3, 512, 2116, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('25EAC835-146A-4C47-A784-9FD897A227CD', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'Rozchody', N'Rozchody', 4, 1024, 2116, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7D0CA770-FF11-45CE-BAA3-6E4EDF7CE5ED', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'WydatkiInwestycyjne', N'WydatkiInwestycyjne', 5, 131072, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C56C51B9-1222-4B38-AA93-054926E2974C', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'WydatkiUnijne', N'WydatkiUnijne', 6, 262144, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('704D1769-1943-4A9B-A9C7-6BFD546D5690', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'PlanFinansowyDochodowNaZadaniaZlecone', N'PlanFinansowyDochodowNaZadaniaZlecone', 7, 524288, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9FA07864-4F24-4A12-9D02-CE313406CED5', '544A64D1-D44F-5DAD-BB83-B95E7D8622DD', N'PlanFinansowyWydatkowNaZadaniaZlecone', N'PlanFinansowyWydatkowNaZadaniaZlecone', 8, 8, 2119, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'zalacznikiDokumentowPlanistycznych', N'zalacznikiDokumentowPlanistycznych', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A2C551F3-046F-5BBC-A3A6-55A5CC2CFA1A', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'CzescRegulacyjna', N'CzescRegulacyjna', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('89EA5D4C-829E-4488-9C32-136D20C53357', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Dochody', N'Dochody', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B7F1F6EC-8335-5CD8-8ACD-02E7EF81A217', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Objasnienia', N'Objasnienia', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3984678C-B927-5C90-BBD4-79490658DC9B', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanFinansowyWydatkowNaZadaniaZlecone', N'PlanFinansowyWydatkowNaZadaniaZlecone', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EA2B960E-3D00-5680-8BA2-C12DCA822A57', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanyFinansoweRachunkowDochodowOswiatowych', N'PlanyFinansoweRachunkowDochodowOswiatowych', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9E640F50-FCCA-5834-B855-45ACE6C69FC5', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanyFinansoweRachunkowDochodowWlasnych', N'PlanyFinansoweRachunkowDochodowWlasnych', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('35C5D989-9753-5823-83A6-868F86502F79', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanyFinansoweZakladowBudzetowych', N'PlanyFinansoweZakladowBudzetowych', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6C6E66AE-AB4A-5647-9A57-DB660EFBD647', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PrognozaDlugu', N'PrognozaDlugu', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('01FA03B3-6DFB-5F05-BBA9-FF98893310BF', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PrzedsiewzieciaWPF', N'PrzedsiewzieciaWPF', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('277FF9FE-0026-4ACD-8E06-5A4709658D4A', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Przychody', N'Przychody', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2181740C-25A3-474D-BB87-A62DABB6932A', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Rozchody', N'Rozchody', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('30201839-005B-52AE-A800-D7588C0B8F0B', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'SymulacjaAnalizaWPF', N'SymulacjaAnalizaWPF', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D71F6623-A9A8-50B7-AB75-67A0A22C3C34', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'SymulacjaWPF', N'SymulacjaWPF', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('497C6A11-B633-5AE3-90FC-D5D08142CCAA', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Tekst', N'Tekst', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8D868AFF-D826-58D1-B2EE-0E30376DF1D5', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'WPF', N'WPF', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('136D3863-EEFC-4D8B-BAD3-63B982E1A659', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'WPI', N'WPI', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('107023AC-0248-4577-95E7-5CC83F75278F', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'Wydatki', N'Wydatki', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8FA71E0F-5793-5144-A7B5-9520258CAC5E', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'WydatkiInwestycyjne', N'WydatkiInwestycyjne', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3A35C647-45DE-4122-A8E5-9972914DB15F', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'WydatkiUnijne', N'WydatkiUnijne', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('34A56B5B-53FE-5A1B-8E95-66D0862F83C9', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanFinansowyDochodowNaZadaniaZlecone', N'PlanFinansowyDochodowNaZadaniaZlecone', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D88C1A91-B2A9-59E8-A0E4-499EB8E8E2BE', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanyFinansoweFunduszyCelowych', N'PlanyFinansoweFunduszyCelowych', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2CE5B6A7-EBFA-5B03-9C34-11A1E34E9B37', 'E30F8DF0-0F59-47E0-9AFA-00B245AC5E58', N'PlanyFinansoweGospodarstwPomocniczych', N'PlanyFinansoweGospodarstwPomocniczych', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('38D3F1BD-38AD-515B-B9EA-F7E689DCE615', N'ZrodloFinansowaniaPozycji', N'ZrodloFinansowaniaPozycji', 0, 1, 0, 0)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ABE2502B-A6CD-5E7E-8346-0390C00370D3', '38D3F1BD-38AD-515B-B9EA-F7E689DCE615', N'Zlecone', N'Zlecone', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_MetaSlownik] (mslo_ID, mslo_Kod, mslo_Nazwa, mslo_UsuwanieDozwolone, mslo_EdycjaDozwolona, mslo_DostepnyJakoAtrybutowy, mslo_SlownikStatusowy) VALUES ('1B3F3D37-0ED3-415B-AF66-88F51A0F4361', N'zrodlaFinansowaniaInwestycji', N'Źródła finansowania inwestycji', 0, 1, 1, 0)
UPDATE [dbo].[ad_MetaSlownik] SET mslo_TypSlownika_slo_ID = '098056AF-4F06-4E40-AF58-58920BA52838' WHERE mslo_TypSlownika_slo_ID IS NULL
GO

-- Planning documents (uch_): the WPF supercategory of the WPF document categories, and the plainest multi-year
-- forecast template (uch_WPFWzorzec for uch_WPF, its regulation "WPF", in force 2013-2021, and rows: income, expenditure and the result
-- computed from them; 10.1.1 and 10.1.2, which the wizard "Pobierz wydatki na przedsięwzięcia" fills, and their total 10.1; 15a-16, the
-- debt repayment ratio rows the WPF class computes for a template outside the 2013-2022 regulations)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A01', 'BDE81025-4D02-5164-8EB0-D616F589F69A', N'WPF', N'WPF', 5, 16, 24836, 0, '20000101')
UPDATE [dbo].[ad_Slownik] SET slo_Nadrzedny_slo_ID = '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A01' WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'WPF', N'ProjektWPF', N'ZmianaWPF', N'ProjektZmianyWPF', N'AutopoprawkaWPF')
INSERT INTO [dbo].[uch_Rozporzadzenie] (rzp_ID, rzp_Symbol, rzp_Opis, rzp_DataOd, rzp_DataDo) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A02', N'WPF', N'Wieloletnia prognoza finansowa', '20130101', '20211231')
INSERT INTO [dbo].[uch_WPFWzorzec] (wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'uch_WPF', 2013, NULL, N'WPF', '20130101', NULL, '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A02')
INSERT INTO [dbo].[uch_RozpWPFWzr] (rwz_ID, rwz_rzp_ID, rwz_wpfw_ID) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A04', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A02', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03')
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A11', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'1', NULL, N'1', N'Dochody ogółem', 1, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A12', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'2', NULL, N'2', N'Wydatki ogółem', 2, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A13', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'3', N'[1]-[2]', N'3', N'Wynik budżetu', 3, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('898255AC-79CC-4191-84B5-3FC383366EA0', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'10.1', N'[10.1.1]+[10.1.2]', N'10.1', N'Wydatki objęte limitem, o którym mowa w art. 226 ust. 3 pkt 4 ustawy', 4, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('C4654375-DA2E-4DBE-8365-870483B67E5A', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'10.1.1', NULL, N'10.1.1', N'bieżące', 5, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('CCD40E87-0EA9-4AC4-B1F2-A2034E24296A', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'10.1.2', NULL, N'10.1.2', N'majątkowe', 6, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A14', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'15a', NULL, N'15a', N'Średnia arytmetyczna relacji z trzech poprzednich lat', 7, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A15', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'15b', NULL, N'15b', N'Relacja obsługi długu', 8, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A16', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'15c', NULL, N'15c', N'Relacja dochodów bieżących powiększonych o dochody ze sprzedaży majątku pomniejszonych o wydatki bieżące, do dochodów ogółem', 9, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A17', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A03', N'16', NULL, N'16', N'Różnica relacji 15a i 15b', 10, 0, 0, 0)
-- The plainest debt forecast template (uch_ProgDlWzorzec, which PrognozaDlugu of a resolution reads for its year; no screen makes one):
-- income and expenditure typed, and the result typed and verified against them
INSERT INTO [dbo].[uch_ProgDlWzorzec] (pdw_ID, pdw_RokOd, pdw_RokDo) VALUES ('076BA347-4174-4596-9AE8-78B3D7BA9455', 2000, NULL)
INSERT INTO [dbo].[uch_ProgDlWzorzecPozycja] (pdwp_ID, pdwp_pdw_ID, pdwp_Pozycja, pdwp_Wyszczegolnienie, pdwp_Kolejnosc, pdwp_Formula, pdwp_Weryfikowany) VALUES ('ADC0E9A2-131C-416B-ADB1-F63959A295E0', '076BA347-4174-4596-9AE8-78B3D7BA9455', N'1', N'Dochody ogółem', 1, NULL, 0)
INSERT INTO [dbo].[uch_ProgDlWzorzecPozycja] (pdwp_ID, pdwp_pdw_ID, pdwp_Pozycja, pdwp_Wyszczegolnienie, pdwp_Kolejnosc, pdwp_Formula, pdwp_Weryfikowany) VALUES ('13C9967E-CAA2-44F8-8B19-5AFF0D4B5B70', '076BA347-4174-4596-9AE8-78B3D7BA9455', N'2', N'Wydatki ogółem', 2, NULL, 0)
INSERT INTO [dbo].[uch_ProgDlWzorzecPozycja] (pdwp_ID, pdwp_pdw_ID, pdwp_Pozycja, pdwp_Wyszczegolnienie, pdwp_Kolejnosc, pdwp_Formula, pdwp_Weryfikowany) VALUES ('EC5E8060-9FAB-41B3-8583-F4FC520943FD', '076BA347-4174-4596-9AE8-78B3D7BA9455', N'3', N'Wynik budżetu', 3, N'[1]-[2]', 1)
GO

-- Screens of the domain classes (ad_WidokObiektu): class and action to the screen class of 003; the newest screen version is in force
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('9E364BC5-83D8-56E3-B7E2-93E240C14556', '6FC80CBB-1501-5BD0-9D86-CEEE244F9168', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.DzialContent', N'Dzial', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('57560039-8383-5157-9D6E-F6C4B7E91781', '961C0099-ACA7-5A3C-BDAB-956A99CF6D69', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.EksportDanychContent', N'EksportDanych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('2C8D8558-69AE-565E-91CF-598DC0113413', '072D4F22-762C-572B-BA06-58A715B3AB85', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.EksportDanychStatisticaContent', N'EksportDanychStatistica', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('05D33FD8-29FC-563C-A037-73B361F95AE4', '32DD9EB1-2584-579F-ADCB-B4D11C1E1406', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.EventLogContent', N'EventLog', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D4AD3306-4A13-5DBB-A221-DA5612240646', 'E86251C4-377F-5137-85C6-5EA2264FD20D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.PaczkaSprawozdanContent', N'PaczkaSprawozdan', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A1DFCB15-677D-52B7-B6D6-59E2493B06F1', 'A26F8181-9932-5AFB-B6F3-A24B8EC8E621', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.PolitykaHaselContent', N'PolitykaHasel', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('FE261A97-D528-5B5B-ACB5-98FF359012DA', '858FC770-5AE0-517A-BAB8-4EA11A375EBB', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.RolaContent', N'Rola', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('91635DC9-4C46-5728-9FE7-1B7B3E4A9A81', 'DB84516B-2048-56E8-9831-7DC08C341BB9', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.RozdzialContent', N'Rozdzial', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('13F95A8A-51C2-5C93-A476-8B0461823603', '5ED078AE-C583-5156-9968-56F248B02A0B', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieAgregacjaContent', N'SprawozdanieAgregacja', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A3688553-5E97-51E3-972A-356BF62FFAA4', '7E0771C8-B40F-5896-B84D-8F2823E8A2AB', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieCzescContent', N'SprawozdanieCzesc', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('E06A549A-A80C-5297-9E7D-E5B9E053FB66', '04504351-335A-57DC-BC70-636371463C91', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieKolumnaContent', N'SprawozdanieKolumna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('52640EC1-A015-5EA6-83E7-402B8FDC9E34', '6BB972FC-2E58-5C28-9261-8CFBDAD4CD6C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieOkresContent', N'SprawozdanieOkres', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('3B1050CA-50D2-5EDD-A28F-B377769E935A', '2E759E3B-482F-5FC8-938A-32BE728496B1', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieRokContent', N'SprawozdanieRok', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A3D55562-ADCB-5BFB-A627-DD1D02FFB764', 'AE12532D-6511-5EF4-A1C0-55E16303BAF7', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SprawozdanieWierszContent', N'SprawozdanieWiersz', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C7E4AD4E-A06A-5C49-BFA4-CA80FD137C61', 'BB781235-95C2-599D-B21B-9F475FF03D0D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.WzorzecWpfContent', N'WzorzecWpf', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('845DF6D9-C9FE-5A7F-9A8D-CF04ED91C481', '14030B7C-228A-58D8-AE3F-207512C472D9', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ZalogowaniUzytkownicyContent', N'ZalogowaniUzytkownicy', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('2890ACF5-A120-5F33-B008-A7CD848077D3', 'BA3DA230-5D59-52E4-B248-BD0C2DA5EB82', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.RbUZContent_3', N'RbUZ', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('183468B9-B8E3-5FB0-A8C9-B3C59D82EDBF', 'D25F011A-3E66-55F0-9ACE-ECAEA98C273D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.BilansContent_5', N'Bilans', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('AFFE798E-B677-5978-B243-17596FCE9843', 'F8BA11A0-9085-53DD-8D14-2709FB9A5744', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.OkresContent', N'Okres', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('32023937-2E10-5797-9A40-CC0AAA9DA50F', 'FA045F8D-5C07-5A1F-A836-4EA61CC3DE8C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb27sContent_7', N'Rb27s', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('43A098EF-90D8-5B5A-A633-6F489C22474F', 'CE417EC8-C091-5AA9-B673-8C7356A313EC', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb28nwsContent_2', N'Rb28nws', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B0830A61-564F-5FB7-BFBE-065AF8737252', 'B61D7257-26A0-5A97-BED7-BA84ADEDFE26', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb28sContent_6', N'Rb28s', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('6F2F2007-0459-5D7F-BA84-C2AE7DAAB1F0', '5C2B0437-68A3-542B-A0A1-61095F8E55B9', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb30sContent_2', N'Rb30s', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B1148865-4624-5A2B-9A61-A0C79FADA999', 'ACF94B76-6D5B-52B2-864D-DD0666FC22AE', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb34sContent_2', N'Rb34s', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('787DA384-D4B8-5A3E-A636-23E2B7EC8171', 'AF3B2332-1639-5B3F-9361-738D880CADEF', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.RbNContent_3', N'RbN', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('CCDF455F-5577-5A50-AA7B-B6501A7E7992', 'E2CCB0AD-6703-5367-BCDD-7943C8E2A806', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.RbNDSContent_4', N'RbNDS', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A1B14F27-1DCE-53AA-BDC7-5E0BFACEB15E', '9CE1D7B0-F199-5068-985B-6EBE05FE57EC', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.RbPDPContent_6', N'RbPDP', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B4039F37-1101-5B67-B9C8-650B2B2620BF', '6F385854-9623-5CF6-9E55-3B9959B4004E', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.RbZContent_6', N'RbZ', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('F25B37EB-E0AF-53FE-9A31-222D350018FC', '9605F583-6D53-5180-8928-DFCD358FBA0F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.SprawozdanieFinansoweContent_6', N'SprawozdanieFinansowe', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('AE38D30B-E770-54BB-9DE1-AD314EDCDED9', 'E1922499-1E21-5734-94BC-2D7F127415F6', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.SprawozdanieXmlHelperContent', N'SprawozdanieXmlHelper', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('7DF08099-3B64-5685-B67E-8E715D36B93C', 'B6242617-CB65-581E-8E13-A23688292827', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Subwencje.CzesciSzczegolyContent', N'CzesciSzczegoly', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B2B07D4A-836D-4F0D-9F79-72337AD3F66C', 'D03BE6B1-3960-4B3C-AC59-A11586E5CC66', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Subwencje.RezerwaPodzialContent', N'RezerwaPodzial', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('33722228-65D0-4875-8B44-0F129222D672', 'F07CA053-D26F-4703-A60F-225F2E445C10', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Subwencje.GeneratorRezerwContent', N'GeneratorRezerw', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('6279A9F4-5708-401E-8D18-A24D91EC48D1', '6684C8DA-D5BC-4322-90DA-C4BF0002235C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Pismo', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('403C2987-E584-5E72-B954-D88EAC4A255D', '369DCDE6-E735-5E4C-8FA4-3D0A69EADA9E', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.SzczegolowoscZalacznikaWzorContent', N'SzczegolowoscZalacznikaWzor', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('DBDA45BD-3ECA-5138-9EB6-79B1F673FA75', '21465263-B637-5811-A442-CB83F06FB7FD', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.UkladDokumentowPlanistycznychContent', N'UkladDokumentowPlanistycznych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('9B440CEF-1164-568E-B503-B790AF740912', '8D74C012-705D-536C-9DEB-44EBBB275D8F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.ZalacznikCzescRegulacyjnaContent', N'ZalacznikCzescRegulacyjna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('AB2F3B30-0B00-5C39-A682-058BA268A243', '94FB4369-1012-5E0D-9376-132B5F3D9D6A', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.ZrodloFinansowaniaInwestycjiContent', N'ZrodloFinansowaniaInwestycji', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('ECC52D2A-3D47-5D0D-AFAB-1B933B7D4BEB', 'E1E0F448-E70C-57B3-8BF9-5AA1A0BDCB07', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.PrzedsiewziecieContent', N'Przedsiewziecie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('13A0EC56-88E3-54C5-806A-990A1130EFD2', 'A687BA74-DB69-52D7-8DAF-69780BA17DBC', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.SymulacjaAnalizaWPFContent', N'SymulacjaAnalizaWPF', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('1A5C55C2-1660-5337-8842-0AEF9A39D6B0', '51A95D4E-17AE-5ADA-974A-6B610978907F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.SzablonImportuZalacznikaWPFContent', N'SzablonImportuZalacznikaWPF', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C7B60ED1-B07F-5355-8B77-7E5FA0C64C9C', '65DE3354-B253-51F7-9EFF-3612792E78B8', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaDzialowContent', N'ListaDzialow', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('ED8B6E65-DE0B-577A-A091-4065B01272C5', 'DF467657-AA62-5188-B5ED-861031B4A8E6', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaMetaSlownikowContent', N'ListaMetaSlownikow', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('DAA1F883-072E-593F-BA8D-F01C85F2DF7C', 'F7D23B61-3F15-5C1F-BF74-2ABF6F4863B0', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaDanychKontrolnychContent', N'ListaDanychKontrolnych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('FB167ACD-AD1E-507B-AF14-A9FB4BF78EBE', '547207EC-124E-5104-8B95-D9652CB917F9', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaPozycjiUzupelnienContent', N'ListaPozycjiUzupelnien', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('417EFD62-52BD-536C-9F79-317BB409DD15', '07E73EC3-AC2C-5989-A62A-21FB43047D3C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaDefinicjiCechJSTContent', N'ListaDefinicjiCechJST', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('345FA47D-4FB7-5A54-8096-629B20F06725', '3CB0F8F2-DFD2-5590-B3EA-E01EFDF4C5E7', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaXsltContent', N'ListaXslt', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('CF450515-B7E1-57C2-8CE8-DE1CB3580672', '40286646-EE05-58FE-9398-096261E02C09', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.CechaDefinicjaContent', N'CechaDefinicja', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A4F35239-6EBC-52C8-BBDE-E763B4388ECD', '80407680-A89D-5B33-8E54-B1414DC4DFBE', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.UzytkownikContent', N'Uzytkownik', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('86193164-BC92-538E-8C90-9F9458BBA73F', '66898983-2357-55BF-B675-2EE7389AF22A', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Analiza.ListaSymulacjiContent', N'ListaSymulacji', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C0DAF716-37C4-55A6-9D98-A4592B5BB3E4', '4C6BDEE2-976B-5160-A908-A402F372A16B', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Komunikacja.PaczkaKomunikacyjnaContent', N'PaczkaKomunikacyjna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('1F637853-AC87-5589-A618-EAFA08DB459E', 'A4159A34-DAA9-55D6-8AE0-111B02D4799F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.InformacjaDodatkowaContent_2', N'InformacjaDodatkowa', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D6F50EE4-393E-5C58-A620-2DBA416D6177', '1C640E21-EFE5-5DD5-9E42-CB169D74CA8D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.Rb27zzContent_4', N'Rb27zz', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('662F02F6-F0B4-5EDC-A008-D0A66EABA5E4', '4E145709-5F03-54B8-B76E-7781D180F42B', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.SP1Content', N'SP1', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('62AAFDCD-C0B7-56D1-B44F-9F972DF90A39', '69A57D5B-4912-5985-93CA-66D049BD23DF', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.DokumentContent', N'Dokument', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A26A196C-CC94-56D8-8744-F05D784A231F', '8F9D60B9-0A46-5E1D-AFB9-9431F3110877', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.PozycjePlaskieContent', N'PozycjePlaskie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('BF69E4D0-4625-57DC-9BC6-F7D3D467C0C9', '491CAE7A-746B-51EA-97F2-5436105931FE', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.ListaDokumentowContent', N'ListaDokumentow', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('7D39A902-3B83-5375-B58B-F7D009254076', '44848E72-51DD-5D50-856B-FA82D0BD3A39', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.HasloContent', N'Haslo', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('E2C7C2C0-3A4A-56F4-A602-EE005CA9D260', '2DD1619B-AF4D-572D-ADAA-C62649A216F4', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.ListaDokumentowContent', N'ListaDokumentow', 0, '20000101', NULL)
-- Lista bez własnego ekranu: ogólny ekran listy
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B447BD83-BBA2-5FD1-B5A4-2EF8D97605CC', 'A49F6566-DE80-5094-A728-5540E7D26599', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaListContentUI', N'Lista', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('6C0E5B7D-2F1A-5E8C-B3D4-9A7F1E2C3B40', 'D1F3A0C2-58E4-5B43-9A55-0B1B7C2E4A29', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaSzablonyRaportyContent', N'ListaSzablonyRaporty', 0, '20000101', NULL)
-- Obiekty bez ekranu własnego: ogólny ekran szczegółów
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('1B7FA949-7144-529E-A571-A6DECAECCE37', 'D0710916-A3EE-5DF3-BDE6-493E0BB40459', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Prawa', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('1F67FB7C-A28D-538B-A5B3-096323D6DB93', '72C62809-F898-579B-AC8D-A0D5F9218DE1', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'AbstractPrawa', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('DDB78C52-4964-5ABF-8955-B520D287B55C', '96F53FD5-D82C-5A09-BB54-88DB70B30EDF', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Opcje', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C4E810C0-C85F-5807-B7DC-23D95A5B6803', '412F38EF-B605-5748-BAC3-47979FD075F7', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'JednostkaOrganizacyjna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D9EF6026-6246-52A6-8461-20EB6B8D4A71', '5D03EBCF-FB8C-59B9-BD9D-A8969E19BCA1', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Cecha', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B1501068-C239-5043-BE7E-58A8772DA31F', '5333717B-2DA3-5B77-8F81-1ABBA315CAD1', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Grupowanie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('E58C148F-CF37-5343-83A4-002DCBE6B015', 'F0E2784D-AD97-5D7B-BABC-7F51C35A1D81', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'MetaSlownik', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('424FF0AC-3657-5225-B1E8-A96D8A659E6A', '77ECC050-70D5-512B-9942-54518BBB77DA', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PozycjaSlownika', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C4BEEFAE-CFCC-5426-A115-377AF0A4C16A', 'D5FCACC7-B513-5443-9567-3DEA32B016EB', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Rozporzadzenie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('785829F4-B64E-5A80-BCE1-22E116F0ED80', '9D44F454-9F7B-58B2-A124-6D314D121740', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PozycjaUzupelnien', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('66DEB065-6461-5FD5-A7A5-2E619C557AD3', '5BB28245-C4D0-5502-A701-A184D555AEF2', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Kategoria', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('63369E42-1B5B-54E5-9A6F-DF70EEE7E333', 'B8FFA3C8-D03D-5238-86E9-CA20FDE21180', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'RegulaKontrolna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('7D60F444-AC95-54A5-966B-C3457499FD76', '6F240F90-5203-5D18-B53E-B5ED6814AB85', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'DanaKontrolna', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A2740375-0BA0-572C-82BA-7F7667A55BF4', '83385A27-DCB2-5099-B74E-FC6B75F57597', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.SzablonImportuDanychKontrolnychContent', N'SzablonImportuDanychKontrolnych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('9BCEC3A0-4A94-5524-B91A-E785547B0F98', '10C71AFF-8EF3-5BBD-A098-8601565D2197', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'ProgramInwestycyjny', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D7AF3E15-CCB5-5FAC-810F-265EF844345C', '097F6A2A-C38A-5937-9EFE-5315010C7753', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Zadanie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('83D48D03-D11F-57B8-9180-FF48777793A2', 'C9CA0488-E64A-5B15-BC03-0FEE0F299340', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'WPF', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('74D5E7A6-ECE8-5D1C-86A8-0BD5704514AB', 'C34DB091-8AFE-51C6-BA4C-F76B45EABC4E', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'WPFPrzedsiewziecia', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('278B754F-C445-5F0B-8F0E-140CC45DBBB3', '704C873E-C026-5337-AC33-E6A86D239632', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Wskaznik', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D19FC2AF-7E76-5A8F-A4C8-91D0325A69D7', '4023E98F-AF54-53FA-89F8-726F72978F9E', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Wariant', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('9F8B5757-286B-5BAA-B73B-536B5C9CE0C4', '2CF26890-46CA-5A99-BBED-FDE7C433F587', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Symulacja', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('671CE4DB-FBFB-421A-9327-C893573A6878', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Paragraf', N'Model.Administracja.Paragraf', 101, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('F6C9A9D6-1944-4451-AD32-0C8FF3276716', '671CE4DB-FBFB-421A-9327-C893573A6878', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Paragraf', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('095D1944-01E7-4E0F-AE6D-28BFA44CCEC1', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.FinansowanieParagrafu', N'Model.Administracja.FinansowanieParagrafu', 111, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('F7763712-4DF7-4900-A0BE-8B5E20CB8C39', '095D1944-01E7-4E0F-AE6D-28BFA44CCEC1', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'FinansowanieParagrafu', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2FA28AFC-FA5E-4906-8606-537A17B61A53', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.GrupaParagrafow', N'Model.Administracja.GrupaParagrafow', 112, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('69E1D24C-7908-4F9D-9E43-1DA8672012D4', '2FA28AFC-FA5E-4906-8606-537A17B61A53', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'GrupaParagrafow', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DC58427B-559F-4CA8-A17A-F626B7FCDA13', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PrzypisanieParagrafowDoGrup', N'Model.Administracja.PrzypisanieParagrafowDoGrup', 113, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('B071C934-A854-46C0-9D65-D14B96DC8CC4', 'DC58427B-559F-4CA8-A17A-F626B7FCDA13', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PrzypisanieParagrafowDoGrup', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('47A87123-8CEF-492A-9AD3-74152AF52851', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Grupa', N'Model.Administracja.Grupa', 114, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('5C3E8A27-6B14-4D59-9F02-8E7A1D3C6B45', '47A87123-8CEF-492A-9AD3-74152AF52851', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Grupa', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DC864424-CC69-4D93-A8A9-E3E164756F1F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PrawaJednostki', N'Model.Administracja.PrawaJednostki', 102, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('F15FAB62-786C-45BA-BF0E-CD49EA323D90', 'DC864424-CC69-4D93-A8A9-E3E164756F1F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PrawaJednostki', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6520A1CF-215D-4C87-9A6C-A16F1CD1B54D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PrawaStatusy', N'Model.Administracja.PrawaStatusy', 102, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('2C61D6B6-7E9D-42D6-8C9B-53567104D7B9', '6520A1CF-215D-4C87-9A6C-A16F1CD1B54D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PrawaStatusy', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('66C60057-6DD6-465B-8B8D-98B6CAD14D09', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PropozycjaZmianySlownika', N'Model.Administracja.PropozycjaZmianySlownika', 103, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D6704936-BB13-4C5C-B087-8078FE94EF30', '66C60057-6DD6-465B-8B8D-98B6CAD14D09', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PropozycjaZmianySlownika', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3B0E8C52-7A41-4F6E-9C2D-5E1F0A7B6C93', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Upowaznienie', N'Model.Uchwaly.Upowaznienie', 104, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('8E4F2A61-0C3D-4B7A-A5E9-2D6C1F3B8A74', '3B0E8C52-7A41-4F6E-9C2D-5E1F0A7B6C93', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'Upowaznienie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7FDBE17F-24F0-46E2-9E88-8050832FD3AD', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Objasnienia', N'Model.Uchwaly.Objasnienia', 105, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('2695D657-F1C0-430D-BDD2-3B5CA263A1A3', '7FDBE17F-24F0-46E2-9E88-8050832FD3AD', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.TekstContent', N'Objasnienia', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('91D23041-8768-4AC0-8A9B-EF7612CE0E94', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.Tekst', N'Model.Uchwaly.Tekst', 106, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('33EB5DA0-4884-4719-AC64-3B4D2AF88578', '91D23041-8768-4AC0-8A9B-EF7612CE0E94', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Uchwaly.TekstContent', N'Tekst', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('79B714C9-17C3-474E-8A45-F1FA5162C4F9', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Uchwaly.PrognozaDlugu', N'Model.Uchwaly.PrognozaDlugu', 107, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('0DA3EE01-F1F2-4B23-8913-CDAD104B2C8C', '79B714C9-17C3-474E-8A45-F1FA5162C4F9', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PrognozaDlugu', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('80BC3C4B-A0D8-4D49-8A14-9298ED730524', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaPozycjiUkrywaniaStatusow', N'Model.Administracja.ListaPozycjiUkrywaniaStatusow', 108, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C7FF8A0F-7948-4EE1-B001-7343E9258CE6', '80BC3C4B-A0D8-4D49-8A14-9298ED730524', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaPozycjiUkrywaniaStatusowContent', N'ListaPozycjiUkrywaniaStatusow', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A4C3F754-1FBC-4B8A-933F-D1AC0456F537', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.KombinacjaKlasyfikacji', N'Model.Administracja.KombinacjaKlasyfikacji', 109, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('E6A2974D-6693-4A5D-9010-4DFB4C7588A5', 'A4C3F754-1FBC-4B8A-933F-D1AC0456F537', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'KombinacjaKlasyfikacji', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5BA9BD9B-F57B-4619-B351-45F6789CB153', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PozycjaPrzynaleznosc', N'Model.Administracja.PozycjaPrzynaleznosc', 110, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('A3AD9A89-3059-4A0F-8333-869ACD3881AB', '5BA9BD9B-F57B-4619-B351-45F6789CB153', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PozycjaPrzynaleznosc', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C72D1037-4367-41E8-A508-9712CD6D26C3', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.Algorytm', N'Model.Subwencje.Algorytm', 111, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('8FFCBF65-AFF2-4351-BD38-82ACCDA8F6E1', 'C72D1037-4367-41E8-A508-9712CD6D26C3', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Subwencje.AlgorytmContent', N'Algorytm', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4D88BCE3-5EE0-478C-A2B8-F5B61B3F524D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.ParametrDefinicja', N'Model.Subwencje.ParametrDefinicja', 112, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('6B0A4E47-DBD1-4BE3-81BC-F54F7881387C', '4D88BCE3-5EE0-478C-A2B8-F5B61B3F524D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'ParametrDefinicja', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ABEC2D3D-60C6-4F64-BE27-0310F21A0969', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Subwencje.RezerwaImportCelow', N'Model.Subwencje.RezerwaImportCelow', 113, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D4DA9FC6-1BFC-4498-8FBF-E39BB31FF133', 'ABEC2D3D-60C6-4F64-BE27-0310F21A0969', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Subwencje.RezerwaImportCelowContent', N'RezerwaImportCelow', 0, '20000101', NULL)
GO

-- The role every unit is granted to (a new unit: ListaJednostekOrganizacyjnych, JednostkaOrganizacyjna; a unit from a licence file: Licencja)
INSERT INTO [dbo].[AppRole] (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES ('65230D7D-6E7D-5A7D-9F15-F376690543D9', N'Wszystkie jednostki', N'Dostęp do wszystkich jednostek', 1)

-- Dictionary items the screens offer and the code looks up by code
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3F6C38C1-C03E-55D0-B3A3-CD55FAAC000A', '3A8E2AEA-D093-51D8-8248-CD1176931450', N'tekstowa', N'Tekstowa', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4405484E-AB64-5337-9AE3-9F1EEBB85467', '3A8E2AEA-D093-51D8-8248-CD1176931450', N'numeryczna', N'Numeryczna', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2B6553CC-915C-5097-A0FB-351020721B6A', '47BE60FE-CBE9-5F6C-8DB5-C934AF4C3332', N'Projekt', N'Projekt', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('46F39F45-BF94-5C0F-9641-3C1FA75ADB69', '836506AD-33FB-5AF6-90D0-FF30D8427C82', N'rachunkowa', N'Reguły rachunkowe', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('49594049-9D51-50BF-AEB2-4BFCD32299C9', '836506AD-33FB-5AF6-90D0-FF30D8427C82', N'logiczna', N'Reguły logiczne', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7DF402BE-0FFE-56EA-B9B5-E03036E567FC', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'KodGUS', N'Kod GUS jednostki', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E734F3BA-2D66-58D2-B3E6-8A2D2731F92D', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'WK', N'Kod województwa', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5E5DD9D3-1F0A-5257-85A4-6B70F0E28D99', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'PK', N'Kod powiatu', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B0CB312D-870F-52FE-A909-97417029C5A8', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'GK', N'Kod gminy', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E7E630EB-1B16-5038-9DA4-D278BCBB5C1A', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'PT', N'Typ powiatu', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('89C773A6-79BA-531F-AB48-B0D383EDD4E5', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'GT', N'Typ gminy', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9A887BC6-4D7A-5D08-A774-604CD72DBE41', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Dzial', N'Dział', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C6F973C-6ABB-5022-8936-CBE34D04A2AB', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Rozdzial', N'Rozdział', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B374D75C-463C-5527-888D-B520F2C9099D', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Paragraf', N'Paragraf', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7F30DF05-9842-599A-8176-D68E302C1E9B', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'FinPar', N'Czwarta cyfra paragrafu', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E5C4EC04-8A19-5432-AD68-79DF75F2B007', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Plan', N'Plan', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2962C406-655D-58FF-B619-9C70FDE6C454', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Należności', N'Należności', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ABF33FAB-473D-54EA-A46A-F17AEA66472B', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Potracenia', N'Potrącenia', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8CF5A32D-08E3-5641-BC31-D1559CB38685', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Wykonanie', N'Wykonanie', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D1843009-96CC-561A-BC60-54737C8C05E0', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'DochodyPrzekazane', N'Dochody przekazane', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3456A5C6-E40D-5E81-9576-7878C09E93CA', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'NaleznosciPozostale', N'Należności pozostałe do zapłaty', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B5856299-2872-5F6C-BEE7-28741F3EC547', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'ZaleglosciNetto', N'Zaległości netto', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ED6DDDCE-BC5C-5BC6-9C9A-4C74392BD3A7', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Nadpłaty', N'Nadpłaty', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('BBA9B6F1-0E13-5EC9-AF9A-AA1B02487C35', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'Dysponent', N'Dysponent (część budżetowa)', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FAFBA4A3-BBA3-5FC5-9D45-7A1C0B91CDA1', '328DA4D9-F552-5C91-B9AC-B9C2EEE87142', N'UrzadSkarbowy', N'Urząd skarbowy', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('004C5CDF-6E74-5F46-A5AF-938A9C78F784', 'E628844B-E927-5946-8AED-AF37FC89B35E', N'Agregacja', N'Agregacja sprawozdań', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6C0298A8-B171-5C4D-ADCF-E38112F67AC8', '9F94359D-C5BB-56D0-89B6-AAB4B0D4F8F4', N'JST', N'Jednostki samorządu terytorialnego', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3D0B3ACC-6AF0-5246-916E-4E54504391B1', '9F94359D-C5BB-56D0-89B6-AAB4B0D4F8F4', N'JO', N'Jednostki organizacyjne', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('21EDBE98-F2C4-5EA1-B39E-A1C6F1B2B6CC', '9F94359D-C5BB-56D0-89B6-AAB4B0D4F8F4', N'Inne', N'Inne podmioty', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6064D0CE-6B3C-576C-B35F-CCBD2800EBE4', '3432EB69-4059-5ED5-8682-8C6896643593', N'Biezace', N'Przedsięwzięcia bieżące', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('812C953C-EA7C-59A0-8E1F-A2DFDFCDC665', '3432EB69-4059-5ED5-8682-8C6896643593', N'Majatkowe', N'Przedsięwzięcia majątkowe', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F10C364F-3375-5674-98AF-889D9DB594EF', '0C56D719-57F9-55F1-B4BD-7EAD3677AC95', N'wskazniki', N'Wskaźniki', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('DACE5A21-8E98-5A82-AF6E-6FEFE2BEF101', '0C56D719-57F9-55F1-B4BD-7EAD3677AC95', N'kategorieEkonomiczne', N'Kategorie ekonomiczne', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6D633DB7-6570-51C8-B161-713B3DD66648', '0C56D719-57F9-55F1-B4BD-7EAD3677AC95', N'scoring', N'Scoring', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('629140AD-FC8C-5A25-905E-23EB640EFD67', '0C56D719-57F9-55F1-B4BD-7EAD3677AC95', N'inne', N'Inne', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CEC52367-5576-5C26-AA8C-37FC4811BFE1', '84CDA4F0-1B95-5482-A766-7E2095658951', N'PodgladWydruku', N'Podgląd wydruku', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('3C4780FB-4C5F-569C-83DF-4F75D6F705DC', '84CDA4F0-1B95-5482-A766-7E2095658951', N'StanBudzetu', N'Stan budżetu', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('93FEA437-F166-59A5-9A5E-A40777F90D40', '84CDA4F0-1B95-5482-A766-7E2095658951', N'PorownanieZPlanem', N'Porównanie z planem', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('62029ECE-26CD-54E3-B700-DBE89654FC60', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-28sd', N'Rb-28sd', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('69E8F173-7AF7-5829-B77E-3F7DFCBAE171', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-30sa2', N'Rb-30sa2', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-30sb2', N'Rb-30sb2', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('053DA6AF-B381-594E-BCBF-32F53FAFF6AF', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-30sc', N'Rb-30sc', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-30sd1', N'Rb-30sd1', 5, 16, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('192EFE9E-888E-59F7-9098-72B3410ACFAF', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-30sd2', N'Rb-30sd2', 6, 32, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('49E693BC-2C49-59D0-BAE7-8B3B632F7F22', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-34sa2', N'Rb-34sa2', 7, 64, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-34sb2', N'Rb-34sb2', 8, 128, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A8B07BEB-BF08-522A-B105-0E3703AD637A', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-34sc', N'Rb-34sc', 9, 256, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-N', N'Rb-N', 10, 512, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('59691147-5C35-5E99-99DE-B3332A9565A0', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Npg', N'Rb-Npg', 11, 1024, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('66A17A8A-8160-5B9F-B564-1E08D56A1943', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-NDS', N'Rb-NDS', 12, 2048, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('83BCA654-3D79-594D-B12B-BD21C55B311A', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-NDSfd', N'Rb-NDSfd', 13, 4096, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('FC21D87A-E8C8-5BAB-B097-CF2EEF073050', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-NDSdu', N'Rb-NDSdu', 14, 8192, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('273DF541-7A08-5473-8044-2607C46390E0', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-NDSpr', N'Rb-NDSpr', 15, 16384, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A464B511-19E0-5E59-A0EE-49565F850B91', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-PDP', N'Rb-PDP', 16, 32768, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZtd', N'Rb-UZtd', 17, 65536, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('69877D27-FD56-5361-BE12-453D06EB3A85', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZsw', N'Rb-UZsw', 18, 131072, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZc1', N'Rb-UZc1', 19, 262144, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D469B344-631B-5A72-8954-BDFF3E2F4D12', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZc2', N'Rb-UZc2', 20, 524288, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EC59F522-28E8-57FC-A42E-10BA8265EAE3', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZc3', N'Rb-UZc3', 21, 1048576, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('73D0A072-1023-58D7-822C-19C2629F8B5C', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-UZc4', N'Rb-UZc4', 22, 2097152, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Ztd', N'Rb-Ztd', 23, 4194304, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('13774F55-F48C-5423-9142-13A822487F11', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Zpg', N'Rb-Zpg', 24, 8388608, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('34FA14A4-C504-557A-9DAD-0303FF482EC9', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Zkp', N'Rb-Zkp', 25, 16777216, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Zod', N'Rb-Zod', 26, 33554432, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Zdu', N'Rb-Zdu', 27, 67108864, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('0DC8ABF7-CB66-5DCA-BF54-5A38DE00394D', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Zzk', N'Rb-Zzk', 28, 134217728, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Rb-Ztk', N'Rb-Ztk', 29, 268435456, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C57DC0A5-B44F-5137-A559-A8FB85173622', '234490B8-8F07-51DC-A598-38585A2EA65C', N'SP1na', N'SP1na', 30, 536870912, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('ECFCECF6-3BEE-5547-935D-DA45AEA499BE', '234490B8-8F07-51DC-A598-38585A2EA65C', N'SP1ra', N'SP1ra', 31, 1073741824, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E9350665-9DA6-594E-ADF6-771CABC812F7', '234490B8-8F07-51DC-A598-38585A2EA65C', N'SP1la', N'SP1la', 32, 2147483648, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('53E53424-91E0-5094-BAB2-22CDDE3E232A', '234490B8-8F07-51DC-A598-38585A2EA65C', N'SP1u', N'SP1u', 33, 4294967296, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('31BDCDB8-89C9-53DF-B924-CCA6C144823F', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Bil-A', N'Bil-A', 34, 8589934592, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('2A28E694-B314-533F-B981-D487C014012B', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Bil-P', N'Bil-P', 35, 17179869184, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('F4655410-7693-5578-B2CA-EB55C191F977', '234490B8-8F07-51DC-A598-38585A2EA65C', N'Bil-UzS', N'Bil-UzS', 36, 34359738368, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('224594DF-2488-5A25-852B-B0423D70DF34', '234490B8-8F07-51DC-A598-38585A2EA65C', N'F-Infpoz', N'F-Infpoz', 37, 68719476736, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('73F561C5-A3E1-56E4-84E0-7945CA87B297', '234490B8-8F07-51DC-A598-38585A2EA65C', N'F-Stany', N'F-Stany', 38, 137438953472, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('E2CD8BF1-183C-5C71-9FE8-7EACD826DA0C', '234490B8-8F07-51DC-A598-38585A2EA65C', N'F-UzS', N'F-UzS', 39, 274877906944, 0, 0, '20000101')

-- Report types: generated for each unit of a period (slo_Atrybut 1); planning-document types: the recipients that see them
-- (typyOdbiorcow bits) and their plural; categories: the types they are added under; unit types: the document types of their units
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 1 WHERE slo_mslo_ID = '36D5F3C2-F91C-56EF-8DDB-2B5DE3C12330' AND slo_Kod IN (N'Rb-27s', N'Rb-27zz', N'Rb-28s', N'Rb-28nws', N'Rb-30s', N'Rb-34s', N'Rb-N', N'Rb-NDS', N'Rb-PDP', N'Rb-UZ', N'Rb-Z', N'SP-1', N'B-Jed', N'B-Skon', N'B-Wyk', N'F-Inf', N'F-Rzs', N'F-Zzf')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 34, slo_LiczbaMnoga = N'Plany finansowe' WHERE slo_ID = 'F141C049-A164-48B5-9FC5-28F3CA8E5095'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 34, slo_LiczbaMnoga = N'Plany finansowe do projektu budżetu' WHERE slo_ID = 'C0D13222-60DA-57F1-89BC-C10B21A83760'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 6, slo_LiczbaMnoga = N'Projekty budżetu' WHERE slo_ID = '51404CF9-64F8-5344-950C-F03C6411BA53'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 6, slo_LiczbaMnoga = N'Projekty WPF' WHERE slo_ID = 'E6546796-13D2-4A28-A5F5-561C88EA818D'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 14, slo_LiczbaMnoga = N'Uchwały i zarządzenia' WHERE slo_ID = '445921DF-AB06-528D-8DCB-13D6C9D2DA89'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 6, slo_LiczbaMnoga = N'Uchwały i zarządzenia RIO' WHERE slo_ID = '5DD1284B-87AB-5C2A-AD9A-CDA519385788'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 14, slo_LiczbaMnoga = N'Wieloletnie prognozy finansowe' WHERE slo_ID = 'DC5F09ED-FA69-498D-AE04-2D83A87FA907'
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 72 WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'PlanFinansowy', N'ZmianaPlanuFinansowego')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 4 WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'ProjektBudzetu')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 128 WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'ProjektWPF', N'ProjektZmianyWPF', N'AutopoprawkaWPF')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 16 WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'UchwalaBudzetowa', N'UchwalaZmieniajaca', N'UkladWykonawczy', N'ZarzadzenieZmieniajaceBudzet')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut = 256 WHERE slo_mslo_ID = 'FA6CA668-5E9E-5D2F-A78B-9092C9CA9A2A' AND slo_Kod IN (N'WPF', N'ZmianaWPF')
UPDATE [dbo].[ad_Slownik] SET slo_Atrybut2 = CASE WHEN slo_Kod IN (N'G', N'M', N'P', N'W', N'Z') THEN 436 ELSE 72 END WHERE slo_mslo_ID = '15887453-FB3B-5A9B-BC8C-D2D4F3B308C5'
GO

-- The report forms that have a screen: the periods and unit types (typyJst bits) they are made for, their years, parts and the
-- rows of their fixed-row parts
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('E263D787-8B94-5A9E-9977-5E7822AD5E1F', '30B9D873-6814-558F-86E9-F47F31F8D5FA', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('4D31D0D4-2F61-57D7-8757-E35891C46632', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('360F4328-A8C9-5C32-A02C-641B1C3935D9', '77E24B46-847E-56AF-A0CB-59AD905E6338', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('5D06DD02-9481-57BD-96C1-96ED4B4F5573', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('233582BF-41CD-58D5-A05B-EB65751839E7', '5C5F38E9-F550-5905-A930-08C0B164CD7B', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('124195C7-83C3-5F6B-9EDE-D3CD7BEF26EF', '26BC45BC-C90A-530F-AD80-FAF322B67C8B', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('9B4F61BD-6D39-5078-BD20-F244CEA3EBC5', '2537CCBF-FF1A-59C1-BD20-65613F59B7C1', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('1320D18E-BF5F-5A29-AB76-7F1D2AD4C850', '1683F1C8-EF70-53D3-BEEF-42DAC742DA0E', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('D61C2AD2-950D-5448-B663-397502A1BEC7', 'EAEFAEF6-533F-5090-81F2-AD77F843CEDF', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('C61D8635-AD5E-5EA6-8D9D-1BBA9BBC8F03', '8490209C-693F-50A7-802E-DB345C21EE76', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('629AFE49-5BE0-53D9-AA66-93F70FCFBF29', 'ABDD38B5-3651-5736-B812-8C0C5D5B945D', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('5E7AAE6C-29EF-5F18-B9A7-AF5B08AAE450', '98124CB3-D54F-5B23-8DF1-E7FD1F788354', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('CF7E9C5E-1E6F-5CDA-B1CE-8032B76D7F4D', '16779AD3-2694-5ABD-884E-7A623D6CED24', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('3A251EF2-5542-57BB-AACE-C4CEA69C7C56', 'FA3CF312-9FB5-573F-B9DE-1472599A851A', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('4EBBDC20-C08A-54E5-85E1-E656A4492157', 'BD06D827-338C-54B2-BFC4-E04B0D5FEBA0', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('DCB9680D-197F-5D65-8BD0-FF50AF15B59E', '52668CC9-7394-588E-AE0B-38066BD181E0', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('1867E5BD-6B5F-55B8-8090-4DAA6D1DDC4E', '6C61B4F2-BCCA-5E82-AAB7-D59057DF20C6', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('6041346C-953E-55D1-9700-957F4F849580', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'BDCCFE21-CF64-5C12-A6B5-F440C8176280', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('D7751A58-F777-59F9-B6F6-A631A8D5727E', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'BDCCFE21-CF64-5C12-A6B5-F440C8176280', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('C98C7BF1-E2E3-5C6C-AACB-78E29653EB54', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'BDCCFE21-CF64-5C12-A6B5-F440C8176280', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('CE18E5B1-B540-5F50-B851-377ACD33FDD2', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'BDCCFE21-CF64-5C12-A6B5-F440C8176280', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('260522EA-DB44-5564-9CEE-DFBA960CE8BC', 'BDCCFE21-CF64-5C12-A6B5-F440C8176280', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('8A4FEA21-B1DA-5B3D-9ED8-708E403616D6', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('638204C8-FFED-5031-9C55-C5A0B862FFBB', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('AF692540-8F8A-5B01-B9B4-8B12C0C1005D', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('723E7614-BFDE-5EAA-8B8A-769D84DDA1FE', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('FF8E37BF-C923-5495-A6B8-D20E8FD9F856', '5C5F38E9-F550-5905-A930-08C0B164CD7B', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('CEEAD074-A6CD-5F8F-A640-E0B1CE0029CA', '26BC45BC-C90A-530F-AD80-FAF322B67C8B', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('2AD42746-2AEB-5857-9B16-4316F929D9A0', '2537CCBF-FF1A-59C1-BD20-65613F59B7C1', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('5ACD9740-233D-5C0A-AE65-872C71A6CBE2', '1683F1C8-EF70-53D3-BEEF-42DAC742DA0E', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('FDCAF92E-8D2D-506F-90DD-B90C487B16E1', 'EAEFAEF6-533F-5090-81F2-AD77F843CEDF', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('1D259157-698B-51C4-A576-E1ACE5326E1E', '8490209C-693F-50A7-802E-DB345C21EE76', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('328F6B87-DC86-5931-95F1-0F6FF105BD10', 'ABDD38B5-3651-5736-B812-8C0C5D5B945D', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('C5175FB8-59C1-584A-9603-08BFE551ADBC', '98124CB3-D54F-5B23-8DF1-E7FD1F788354', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('6828C976-F828-59F3-BCA6-7C4D27A2965B', '16779AD3-2694-5ABD-884E-7A623D6CED24', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('A5DF04E6-CCDD-5BE2-A444-3CFB5E112F5A', 'FA3CF312-9FB5-573F-B9DE-1472599A851A', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('E4BEE12D-C04E-5483-B013-8D7FA9DE539D', 'BD06D827-338C-54B2-BFC4-E04B0D5FEBA0', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('41838074-4AEF-5986-A62D-AC60831C2DAB', '52668CC9-7394-588E-AE0B-38066BD181E0', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('8394B581-0CB3-512F-A1BB-A9AE7343665C', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('9A83B3BD-FA76-5C36-A7E3-26568CB7EDC6', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '62029ECE-26CD-54E3-B700-DBE89654FC60', N'Rb-28sd', N'Rb-28sd', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('41075413-DDAE-5C72-AC4F-C400EE9F498E', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '62029ECE-26CD-54E3-B700-DBE89654FC60', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4E44D953-D493-58FF-BE83-64127F1DC0C3', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '62029ECE-26CD-54E3-B700-DBE89654FC60', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DD67826A-070F-50D9-9950-CB90F99A8B72', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '62029ECE-26CD-54E3-B700-DBE89654FC60', N'1', N'1', N'Dotacje rozwojowe', 1, 10570, 65535, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('75E2D628-0552-553F-A5CF-B0DF40BC3041', 'BC3E24DE-5D21-5EEF-BAD7-C428593D78F6', '62029ECE-26CD-54E3-B700-DBE89654FC60', N'2', N'2', N'Środki na finansowanie programów', 2, 10570, 65535, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('42A1BD41-42E1-5A2B-9339-81B7D524E679', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '443D087A-8C53-5E9F-8564-B18F206A1920', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('9386A864-5F13-591E-BC2F-78FF8203A7F9', '443D087A-8C53-5E9F-8564-B18F206A1920', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('5EF91461-7C03-5FA2-B557-6A9EB6CEA2FC', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 26946, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('1C1A96CD-9260-5314-94EA-83E1245CB6B3', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 26946, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('A764AB1F-61D9-5998-893C-4F36821CA0E8', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 26946, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('794AD4C2-23A8-5BEE-B11B-648BE7A5BF09', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 26946, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('DE817B9D-D188-525B-AF6B-DEEB567A0D56', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('ACC2A9DF-87C1-5CB5-B2F9-A6D626F86E9D', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'Rb-30sa2', N'Rb-30sa2', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('74C455CE-5102-550C-880B-EF062EFA2B94', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('399668E3-1C86-5F94-B5CD-5F860480A531', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A0439602-56EC-58C1-8E35-4B0F252FC375', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'H', NULL, N'Przychody ogółem', 1, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('71904A03-636E-5CB6-91BD-13EA48E2C146', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'I', N'110', N'Przychody z tytułu dotacji', 2, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('85361D88-A33B-5E09-8D85-4588FECE9532', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'K', N'100', N'Przychody własne', 3, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('528A53D8-CD74-551F-931D-28FB0F5CB72A', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'K', N'110', N'Pozostałe przychody', 4, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5D263217-A305-552D-A102-AD2910F78929', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '69E8F173-7AF7-5829-B77E-3F7DFCBAE171', N'L', N'190', N'Stan środków obrotowych na koniec okresu', 5, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('1BEC2A70-EDB5-58CA-A50F-3EAE3DFA17A5', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'Rb-30sb2', N'Rb-30sb2', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('172AA086-31E0-5072-AFA2-11B558054D67', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('832DCA29-3828-5AAF-AC0B-02D657D135AC', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D31CFD70-8EA5-550A-A853-BD1EA4E2635E', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'N', NULL, N'Koszty ogółem', 1, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B44769F2-E38A-5857-8402-025ABF3D9EDA', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'J', N'100', N'Koszty osobowe', 2, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('570508B8-1F72-5AEB-99E7-8D9F015EBD1E', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'I', N'100', N'Koszty rzeczowe', 3, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0FA3788E-0211-54ED-BCB2-20AFCC3EC8BA', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'P', N'100', N'Wpłaty do budżetu', 4, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1F2F714B-BEAD-5A3E-9F93-3E040FC7E666', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'P', N'110', N'Podatek dochodowy', 5, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('06E97F26-E210-5AB9-AB6A-ACFB55153E16', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'P', N'120', N'Inne koszty', 6, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6B7E21A2-D7F2-5240-AA28-F1B1F39436BA', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'P', N'130', N'Wydatki inwestycyjne', 7, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6724FDCF-A65C-5033-8CF5-F0A35759E042', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', 'B05A2FD3-2DE6-5B29-BEEA-5F4C32ADDE9E', N'S', N'190', N'Stan środków obrotowych na koniec okresu', 8, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('4A21D3A7-09C2-5580-A532-29E9E915EE3B', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'Rb-30sc', N'Rb-30sc', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B62CD6C4-F335-5115-A8AC-757B0F9C6DDE', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7085A3E4-520F-5C12-8C4F-47748822F876', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8302E7BC-5C91-5A8F-BA5D-C4E8859CECF2', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'W', N'010', N'Stan środków pieniężnych', 1, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F17C6FFB-2C00-5711-AE56-194BFFEBA748', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'W', N'020', N'Należności', 2, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FC302445-2A0C-58B1-9FCC-64981E31618D', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'W', N'030', N'Zobowiązania', 3, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DDF4E8E1-00D2-5CBC-B3BE-FEB36E533C2D', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'W', N'040', N'Zapasy', 4, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A92B1BCA-C64B-5F25-B2B2-5E3AD7893277', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '053DA6AF-B381-594E-BCBF-32F53FAFF6AF', N'W', N'070', N'Stan środków obrotowych netto', 5, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('9693A551-E17C-59F7-941B-F855592F8C16', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', N'Rb-30sd1', N'Rb-30sd1', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1A6E9BDE-B7FF-5AC5-A525-84A8D2926639', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('6FB530DB-AEA7-5467-932B-047ED00035AB', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F44BA59B-F57F-57FB-B7E8-26CA697887D9', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', N'W', N'010', N'Dotacje z budżetu', 1, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8125281D-10B9-550D-9C6C-6966EA2A1936', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '5F88EDE7-0C35-5DCE-9D25-23EF17973DEE', N'W', N'020', N'Pozostałe źródła', 2, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('88E0B9F4-2744-5049-A63B-A8F6D3B8BC97', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '192EFE9E-888E-59F7-9098-72B3410ACFAF', N'Rb-30sd2', N'Rb-30sd2', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D34625DE-0D0D-5E58-B055-2066998C8BF9', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '192EFE9E-888E-59F7-9098-72B3410ACFAF', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('8E08F0B4-25F0-5BCA-8C52-31CD01E023D9', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '192EFE9E-888E-59F7-9098-72B3410ACFAF', N'O', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6C527D6B-7672-581E-8B3C-AE3F38ED5232', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '192EFE9E-888E-59F7-9098-72B3410ACFAF', N'W', N'010', N'Rozliczenie z budżetem', 1, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7E1C033C-F1DA-509C-AF0E-1292AD860D6D', 'B591EC55-E31C-55AA-A4AA-AE04D4660C4E', '192EFE9E-888E-59F7-9098-72B3410ACFAF', N'W', N'020', N'Pozostałe rozliczenia', 2, 16384, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('866AC441-636C-53DC-870E-2446B168FD87', '30B9D873-6814-558F-86E9-F47F31F8D5FA', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('CB1B0072-B4D3-50E4-869C-5077160464DF', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('DD77D6CA-C241-5D24-8A42-64B8F42C5618', '77E24B46-847E-56AF-A0CB-59AD905E6338', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('0FAA6BB0-524C-5612-BE54-36012A6D42FF', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('E829A4D1-890E-5D01-90ED-D6AB4AED837F', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('C08E39A9-50EA-5C9E-B7D5-B661DD8CBFDF', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'Rb-34sa2', N'Rb-34sa2', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('101F4CA6-7998-51F3-83C1-797B3C3FE5B7', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('8A8879CD-1566-5766-9869-FAC23F9687D5', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('618C5C41-50FF-53A1-90EA-C91C0FF567CC', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'H', NULL, N'Dochody ogółem', 1, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1ED1FDCF-BB75-5217-B93D-968FCDA9CB50', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'K', N'150', N'Pozostałe dochody', 2, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('97B97B0D-35B3-5CF2-B5E0-2ECDD972B853', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '49E693BC-2C49-59D0-BAE7-8B3B632F7F22', N'L', N'190', N'Stan środków na koniec okresu', 3, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('EF005760-3573-557C-9C0D-EC083636E2C8', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'Rb-34sb2', N'Rb-34sb2', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3E6B5236-DD27-5C0C-AE9B-2E7A84B038EE', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('09231C22-2411-51D8-854C-CF5CE89FD738', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A5997090-D008-544C-B18C-7BD4C7F4B69B', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'N', NULL, N'Wydatki ogółem', 1, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E3DAB018-366B-5517-A9D7-E0B4EE3C0755', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'P', N'150', N'Pozostałe wydatki', 2, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7004EC49-62F8-5519-B158-EF1AB1708405', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', '7BDF2CEA-B26F-5091-998C-9FA88C30CBBF', N'S', N'190', N'Stan środków na koniec okresu', 3, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('D40513C2-60F4-5C40-8D21-7569A16DA34B', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 'A8B07BEB-BF08-522A-B105-0E3703AD637A', N'Rb-34sc', N'Rb-34sc', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('5B4B427B-1FBB-5ED4-A349-842AFFE84D22', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 'A8B07BEB-BF08-522A-B105-0E3703AD637A', N'K', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('9ACF374F-9000-5AA1-92DA-348B9CAC0B1A', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 'A8B07BEB-BF08-522A-B105-0E3703AD637A', N'P', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('92E2CF29-82A8-5CF7-A8F7-929E0C8E6A37', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 'A8B07BEB-BF08-522A-B105-0E3703AD637A', N'W', N'010', N'Należności', 1, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F10BA14D-FCFA-5BEA-B805-1256F9371EAD', '30FC2F73-A8A6-5B15-B9D9-3C922A63FA8A', 'A8B07BEB-BF08-522A-B105-0E3703AD637A', N'W', N'020', N'Zobowiązania', 2, 8, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('F1665CF4-E300-5E5A-85FE-9C1284BBF142', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('14F6C3FA-A917-56EA-A63F-6383D7B7EF27', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('CC95A44B-4F5B-52D9-AD6B-28B394DB5CAD', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('572E6BBD-BE99-552D-9788-AACF14EB52FF', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('8C8DE4A0-E810-55F8-B6AB-4CED4CA9AFB9', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5C838583-CE59-53D3-8885-94813A53C339', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'Rb-N', N'Rb-N', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('69EC9184-2AD3-51F7-9798-2F90C6B9322C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('ED91D547-41DC-5815-85E5-19E660377941', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KO', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7E3BD4D5-4DD7-5E1D-9503-CB2DCA6B046F', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KFP', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('253911D4-8188-5C80-B0E6-79783C89DFC4', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KG1', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2EE477CA-344D-52C8-8876-452037FDC5B3', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KG2', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DA0B12CF-6235-5498-BBC5-09A0FCFD938E', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KG3', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D58F9F67-C928-5413-B334-1CEC66D13282', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KG4', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A160F058-6CED-50B6-82F1-2769A6045129', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KSP', 8, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('0C9863E6-7BF4-59F6-9757-09B1D1C2BDFC', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KBC', 9, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('274B75DC-FEC7-5CA1-AFFB-F63FAA866080', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KBK', 10, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F69B8807-ED6F-50ED-9DA1-FFB7A428BF09', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KIF', 11, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1C50E1D3-A947-583B-AE63-8F95147061C0', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KPN', 12, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('17CCA490-2F79-5449-BBF6-7894A8739B2C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KGD', 13, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3A302191-B975-518E-911F-764087C584C3', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'KIN', 14, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C88B812E-DE9E-5184-A48F-71D7D8CC1B66', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'ZO', 15, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('8B2E1174-0909-551D-B1BA-EDA4D3F0B044', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'ZIP', 16, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('840DCCF7-FBC5-5E0C-B3A6-7F718105511D', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'ZIF', 17, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C40A352F-1F97-56D1-8DA1-D9B80C87A3F1', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'ZSE', 18, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('AC40FD48-10A9-55AF-9A2D-F91465961AEE', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'ZPZ', 19, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6C88E847-97E1-549D-9913-B0FFDC5475FB', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N', N'N', N'Należności ogółem', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EA406DB5-4579-5295-83E2-59698143994C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N1', N'N1', N'Depozyty', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C3ECE4E7-5873-5CE1-ADFF-F590B2BB0FC7', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N11', N'N1.1', N'na żądanie', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('BEBED2A0-8037-5892-B310-3883947CEE6B', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N12', N'N1.2', N'terminowe', 4, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('47AFA015-E599-59F8-9AE7-8DC035661170', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N2', N'N2', N'Należności wymagalne', 5, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F7EE5D6D-E125-5E49-97ED-83FFF9FC1E77', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N21', N'N2.1', N'z tytułu dostaw towarów i usług', 6, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D442AAAE-08B4-50D8-A79F-B23031224F28', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N22', N'N2.2', N'pozostałe', 7, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CE882F93-CED7-5C6C-A7AE-3A452F060415', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N3', N'N3', N'Pozostałe należności', 8, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D6AC2B5F-55B7-573E-8C6F-D8E193D2BB6C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N31', N'N3.1', N'z tytułu udzielonych pożyczek', 9, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3C6CC137-31E5-5ECC-B53C-F9BC308970DF', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N32', N'N3.2', N'z tytułu papierów wartościowych', 10, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9C85D630-7B35-5CD8-B9B5-BE93CD55AF16', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N33', N'N3.3', N'inne', 11, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C520592B-628D-5BF6-8B03-3355CFB8E9B9', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N4', N'N4', N'Należności z tytułu zobowiązań warunkowych', 12, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('802B1ABE-1FDF-5702-8C49-30E4178E4DF5', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N41', N'N4.1', N'z tytułu poręczeń', 13, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DAF8F666-E275-501D-89F3-1AF651CA888E', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N42', N'N4.2', N'z tytułu gwarancji', 14, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F4B10743-E6D7-586F-8672-8814D2D1B76C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N5', N'N5', N'Należności przeterminowane', 15, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FFCA9A3C-8224-5CE6-A572-C7183403A8DD', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N51', N'N5.1', N'do 1 roku', 16, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('603ABFFE-56FC-5FC0-875D-8CA23183D9E4', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N52', N'N5.2', N'od 1 roku do 5 lat', 17, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('530E13E8-398E-55C5-B983-F1DB65A7808C', 'A683F16A-C036-5114-A8B1-088E1A0851C8', 'D5F1DF24-A14F-5F8F-B21D-A3BD45E258D4', N'N53', N'N5.3', N'powyżej 5 lat', 18, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('97CBA1A2-74D5-5D4B-B006-F7F95C618342', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'Rb-Npg', N'Rb-Npg', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('628B045F-65D8-5B96-9828-FB56F426C607', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'O', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C41DD631-B420-51EF-85AA-738A544D9E50', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'FP', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DDB135D1-0FCD-5531-ADDC-50CE845A9349', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'G1', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F6BD3A3A-D207-5124-9F44-0F37933C32D8', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'G2', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2235933C-43CD-5DF7-9159-30464C3A3DE2', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'G3', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('80DF801F-7A45-5BE5-9DC0-4CC9502E61CC', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'G4', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('076AEE22-CB84-52ED-83D8-F5693CCE8813', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'PP', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('52E546EA-B227-5C4C-8BE4-9ADAF6DB8BC7', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'B1', N'B1', N'Poręczenia krajowe', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D1874D4E-F008-594D-999B-4276B5FA98C5', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'B2', N'B2', N'Gwarancje krajowe', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('18BDD451-E555-59C0-8EA4-B59DC86E292E', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'B3', N'B3', N'Poręczenia zagraniczne', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EA24A3D3-6678-5431-9B7F-9404ABF50FC4', 'A683F16A-C036-5114-A8B1-088E1A0851C8', '59691147-5C35-5E99-99DE-B3332A9565A0', N'B4', N'B4', N'Gwarancje zagraniczne', 4, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('C2078355-9C60-5710-B288-5271D8434EDA', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('A42B77CA-DF8F-505F-AA25-2C2494517F01', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('65B89BEA-23A8-5844-A941-A5826705226C', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('F9FCD9F4-95E8-5DF5-9F35-D6462FA2E4F5', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('68AC4746-233E-55C7-B9DD-88B7FF1B7E11', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('FB9DEACB-7375-5F0E-90A8-A3C91217CE58', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'Rb-NDS', N'Rb-NDS', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('BC02BFE4-E089-5914-9870-C1956B0532B9', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('BDD71249-627D-5899-A554-4EBAA85E7DD3', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('74C4B7AA-F958-52E1-9980-6477A85F90DF', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'A', N'A', N'Dochody', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1C167AF7-2E64-5C25-B7C9-B793E9F6BA6B', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'A1', N'A1', N'dochody bieżące', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D17C715A-2A15-50B3-A9ED-0966A448B8B8', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'A2', N'A2', N'dochody majątkowe', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F59DBE15-0D4C-5821-B85C-16F6D8BFDAAD', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'B', N'B', N'Wydatki', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C6EB7C13-3F35-5ECA-8E33-48106CEB9F73', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'B1', N'B1', N'wydatki bieżące', 5, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E21900AB-BDB5-562E-9034-3B84B2DE8988', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'B2', N'B2', N'wydatki majątkowe', 6, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5A634080-55CB-5222-9D44-23D8FFCBF4E3', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'C', N'C', N'Nadwyżka / deficyt (A - B)', 7, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F6819CBD-CA91-59C3-950D-EA1BF505F38F', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'C1', N'C1', N'Nadwyżka / deficyt operacyjny (A1 - B1)', 8, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9CBF5C2A-3A11-57F6-B2B3-6ABB08BF7D70', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D1', N'D1', N'Przychody', 9, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D91A367B-89B4-5AAA-8B5E-2B123156F8C4', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D11', N'D11', N'kredyty i pożyczki', 10, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3073D170-252C-550B-81BF-B81566814CF9', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D12', N'D12', N'spłaty pożyczek udzielonych', 11, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('599C1D55-11EF-5763-BCC9-3431773B584C', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D13', N'D13', N'nadwyżka z lat ubiegłych', 12, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C26825E4-2225-5941-A360-C9E71C8FB9C0', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D14', N'D14', N'papiery wartościowe', 13, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('BE6DC9D7-5013-5B7A-BD3B-5E6957786AB6', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D15', N'D15', N'prywatyzacja majątku', 14, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CAE2E99E-D53F-579F-AFF2-9BE1230AFCBE', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D16', N'D16', N'wolne środki', 15, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DAFEA8CA-50E8-5DCE-BE9B-EA610DDA6B8F', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D17', N'D17', N'niewykorzystane środki', 16, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('02454F46-40A9-5381-85B5-E3421313F356', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D18', N'D18', N'inne źródła', 17, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E82AA727-C0DA-5567-AC9C-2E37986FD001', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D2', N'D2', N'Rozchody', 18, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('01993AFE-BF11-51F1-9E78-BB41E1624BFD', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D21', N'D21', N'spłaty kredytów i pożyczek', 19, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F5F16230-9520-5B29-937F-7409D994CBFC', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D22', N'D22', N'pożyczki udzielone', 20, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1CAF7312-751C-5894-8DA3-BDC871FCFFFF', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '66A17A8A-8160-5B9F-B564-1E08D56A1943', N'D23', N'D23', N'wykup papierów wartościowych', 21, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5F9E9EBB-B5A5-5122-BC33-2DFD3416C5C2', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'Rb-NDSfd', N'Rb-NDSfd', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A4C511C9-3FF8-56DE-8D52-11299ABFAB4E', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B46FB808-F130-53AF-8E26-5C3DBB4918AA', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('067D7A07-A9DC-5DBF-BB1C-E18F37CCAE87', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'E', N'E', N'Finansowanie deficytu', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4D8DA419-05EB-5759-B836-26F9352D38DB', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'E1', N'E1', N'kredyty i pożyczki', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F818B7E5-3E79-598E-BA1A-04E1ACF7184B', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'E2', N'E2', N'nadwyżka z lat ubiegłych', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4ABA852E-950C-5584-8561-D0506BEE6929', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '83BCA654-3D79-594D-B12B-BD21C55B311A', N'E3', N'E3', N'wolne środki', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('3AF949E5-12A1-51A4-9E22-B4E1E0F99BB3', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 'FC21D87A-E8C8-5BAB-B097-CF2EEF073050', N'Rb-NDSdu', N'Rb-NDSdu', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('CB5947EA-435B-5887-B7E6-5963E4251E2A', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 'FC21D87A-E8C8-5BAB-B097-CF2EEF073050', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3128315F-C046-503C-A57E-CA0D00BE94C6', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 'FC21D87A-E8C8-5BAB-B097-CF2EEF073050', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('25111E59-EFAC-587C-8B82-7019E39B94B1', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 'FC21D87A-E8C8-5BAB-B097-CF2EEF073050', N'F1', N'F1', N'Zobowiązania wymagalne', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FD559ECF-098D-56ED-92CF-698ECB28E9C0', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', 'FC21D87A-E8C8-5BAB-B097-CF2EEF073050', N'F2', N'F2', N'Należności wymagalne', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('8FE50E81-A2BD-5BE0-B060-5387E807ED8E', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '273DF541-7A08-5473-8044-2607C46390E0', N'Rb-NDSpr', N'Rb-NDSpr', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3FEDB045-D4B1-56D7-9F57-F58A24945209', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '273DF541-7A08-5473-8044-2607C46390E0', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7CC9D630-4B27-555C-BC9F-70F615557625', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '273DF541-7A08-5473-8044-2607C46390E0', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F0B43475-D841-5C6D-900C-B9E2C86C4867', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '273DF541-7A08-5473-8044-2607C46390E0', N'G1', N'G1', N'Przychody', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('563FB0F2-9ECE-52D5-97D8-FAA597D60AC2', 'FBE5D1D8-FA95-5AF1-B78D-530D4B922B31', '273DF541-7A08-5473-8044-2607C46390E0', N'G2', N'G2', N'Rozchody', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('88EA2522-3850-513B-9940-A9DEE4DD90C9', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 66, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('EC844D69-86E2-5839-A200-52A2CEC5FB96', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('998B190B-ED7F-5E0C-BE95-9DFA77752A00', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'Rb-PDP', N'Rb-PDP', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DE5ED31B-9AF7-54A3-9B3C-82DC9B3EA548', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'W', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('EFFF4E8C-7FBE-59E1-9427-EEFB9C7B497B', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'WR', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4CD53CB9-9873-5533-A49D-CE165757607C', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'O', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('BF3190C2-1AD4-57DA-82A4-2B2F76DDFBC5', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'U', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3B7CE804-89A8-5048-8524-A9EFFA46902A', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'P', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3834614C-E4CF-50AE-9F7C-1575BD824F7B', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'R', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('BA8BC929-3565-5429-A25A-B21DDE520807', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'D', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6402D8A2-EED6-59A3-9B15-00D4147E956B', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A1', N'A1', N'Ogółem', 1, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C3ADD2DC-198C-5520-82F1-2D8782728A06', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A2', N'A2', N'podatek od nieruchomości', 2, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AC7C07FF-88DD-58E1-BC02-CC36672430B0', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A3', N'A3', N'podatek rolny', 3, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8EB716EB-36A8-5B5D-A84E-553418522176', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A4', N'A4', N'podatek leśny', 4, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4CFF1E31-EB3A-54C6-BCFA-C63208227389', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A5', N'A5', N'podatek od środków transportowych', 5, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('346D0421-DBFD-5BFC-BD92-F66B737307CD', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A6', N'A6', N'podatek od posiadania psów', 6, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E0D799F7-996B-5C5A-B028-5DDC35816470', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A7', N'A7', N'opłata targowa', 7, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5683393D-2D71-58F3-A53B-108F673E6365', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A8', N'A8', N'opłata miejscowa', 8, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F996F27A-6F82-58EA-AAA6-F5FB31B98FFF', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A9', N'A9', N'opłata uzdrowiskowa', 9, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('BED868EB-BE27-589C-A22E-8AA811A3AB43', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A10', N'A10', N'opłata od posiadania psów', 10, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('77817101-8FF9-5D19-8283-C78C713A85E8', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A11', N'A11', N'pozostałe', 11, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F98CBFFD-57B5-5C0C-8478-83307BA55A84', '40ABC1E4-9DC8-59CF-9CB1-773D418B13C6', 'A464B511-19E0-5E59-A0EE-49565F850B91', N'A12', N'A12', N'podatek od spadków i darowizn', 12, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('82A1E54B-E199-52A5-BA57-9BF74D3383F1', '30B9D873-6814-558F-86E9-F47F31F8D5FA', '0D3488AA-C214-5DE3-8316-2AB23D057647', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('63A73B36-DF30-574C-8AC0-22EC2368EDC2', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', '0D3488AA-C214-5DE3-8316-2AB23D057647', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('4D2D0EE0-8061-53F2-814A-EC8FC52228AB', '77E24B46-847E-56AF-A0CB-59AD905E6338', '0D3488AA-C214-5DE3-8316-2AB23D057647', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('E56E8F38-2D8E-56EE-81F6-200D993932B3', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '0D3488AA-C214-5DE3-8316-2AB23D057647', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('5D04C429-6915-54BE-AFDA-59CB6268816E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('CCF68D07-2CCE-5142-825D-A525B034FEA1', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'Rb-UZtd', N'Rb-UZtd', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3590E695-5D10-5715-A81F-A32B3234E16E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'Z', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4B35913D-083C-543A-99D0-6E1851252428', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KO', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('59EB8C94-BB60-5307-A336-D85C94C5A4B1', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KFP', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2D7C3531-FD1F-52E1-B646-584A3EE95B3E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KG1', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D5396781-AFF8-57DF-A89E-446366F00EB3', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KG2', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('5A7D6A52-17F0-56FA-A1A0-7C25FFCEAA32', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KG3', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D037C24D-648A-500E-831D-0CC728E8F720', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KG4', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('50571F2D-7687-587D-AF0A-A25360BE510E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KBC', 8, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('08F24BE2-C357-52AC-B4CA-249BB070E583', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KBK', 9, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D634A00A-D5F3-5676-9C54-9FA680A04E23', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KIF', 10, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F52C9967-B84A-5990-AA37-3AC4DEBD1A66', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KPN', 11, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('21B9F322-A8ED-5345-BB8D-E49261D129D9', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KGD', 12, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('FDC30209-3FAB-5046-AEBC-43CF5414BE3B', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'KIN', 13, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('0791DC00-19F2-50F0-A5C5-5C7931133B0E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'ZO', 14, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DDF889BB-16BA-51C9-B21F-4A0C3205D778', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'ZSE', 15, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DE1756AE-DF06-5716-BCB5-ACE45673E5EA', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'ZPZ', 16, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E09A3927-CFD1-50C5-B9F3-800ABA58EF86', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'A', N'A', N'Papiery wartościowe', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5806534E-F8B1-5C8E-ADD8-D65D7382C5B7', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'F042FFB4-ED7E-5A81-A4A4-58BEE996CEF0', N'B', N'B', N'Kredyty i pożyczki', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('06E09C5E-1441-5BEF-A802-79A68E587371', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'Rb-UZsw', N'Rb-UZsw', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('E6FE9875-0CE5-52FF-A5B9-55DB3D2298DA', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'O', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('489E4EB5-E619-5E1F-B3F0-3A8873F1D3E1', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'PLZ', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7B2276B0-8A8B-5FDB-83B7-894A1AB6C224', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'EUR', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B749DD28-C840-5392-9AD9-72DDFED78D85', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'USD', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A7F7A293-947E-56FF-B424-6072F2123AE1', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'CHF', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('FAD53A83-8F66-5ABB-BDA2-198038BCCE8B', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'PWA', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1BA9F2A8-295F-5AE6-8647-9D35033E1296', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'PWASA', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E5B4A52E-9EE0-5308-9C88-8C2F0C915DE0', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'A', N'A', N'Zobowiązania według walut (razem)', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('76CF9F63-3560-51C1-8C98-3F36F9EAE467', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'A1', N'A1', N'papiery wartościowe', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6DB62493-37DC-597F-9284-0D315624D212', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'A2', N'A2', N'kredyty', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('19B1794E-C13F-5F0B-8947-314D82791FD3', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'A3', N'A3', N'pożyczki', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DAD6886E-B80E-5672-AFE1-A3F5AFB49F3F', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'A4', N'A4', N'pozostałe', 5, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('07299E23-1E2C-5F8D-B394-96996CAF4446', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'B', N'B', N'Należności według walut (razem)', 6, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('92649B1A-C27A-56BB-9FC6-FEAB1F1E1EF4', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'B1', N'B1', N'papiery wartościowe', 7, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('34F63815-4B51-57A3-8A12-4EF52600956A', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'B2', N'B2', N'kredyty', 8, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3A0147A4-8D38-52FA-AB6D-E71305D961C3', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'B3', N'B3', N'pożyczki', 9, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6A473D55-D31D-59EB-8805-240F1AD5565A', '0D3488AA-C214-5DE3-8316-2AB23D057647', '69877D27-FD56-5361-BE12-453D06EB3A85', N'B4', N'B4', N'pozostałe', 10, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('4E89F6AE-0D0F-5B26-AC5F-CA0CDCDFACFC', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'Rb-UZc1', N'Rb-UZc1', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('68E76683-6F67-5D77-85E3-B6DC4F389609', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'K01', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('674DAF99-D33F-50FF-8E84-FDF089B9B18D', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'K15', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B271FAD2-E34F-5203-BFE8-3BC578F38BDF', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'KP5', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('667AE85B-2EA2-5F2E-BAA9-866F8B644446', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'KWL', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('24D08F84-51F7-5CC5-B97D-070F2E434EDB', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'1', N'1', N'Ogółem', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A3AACF60-A510-5C92-981B-A68E9C282B92', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'2', N'2', N'do 1 roku', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('83D3ED10-75B6-51DC-88D8-A76978A247E1', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'3', N'3', N'powyżej 1 roku do 5 lat', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('83E1DE71-C10F-5497-A429-1048604A0528', '0D3488AA-C214-5DE3-8316-2AB23D057647', '6A3EEF0F-0ED9-5C4F-A1F9-DBA3D0228276', N'4', N'4', N'powyżej 5 lat', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('85E81BB2-19C3-5619-89B5-E67217F09D84', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'Rb-UZc2', N'Rb-UZc2', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7AF90B8B-75ED-5085-AEC0-4DC8589A20F4', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'K01', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1E37AE5C-F0B5-58B7-BD5A-3D7F5C166CBA', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'K15', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('E1B7CF55-FAAC-5419-82B6-B643B989033E', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'KP5', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D48B5B63-D537-50D1-AFC5-E848EEEA44DF', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'KWL', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B3958474-0D18-5252-BEB3-7199E4170278', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'1', N'1', N'Ogółem', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('39A9426B-589B-5191-B837-24DDD750CA93', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'2', N'2', N'do 1 roku', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D6E03987-D5AB-578E-8714-57E0CE060F36', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'3', N'3', N'powyżej 1 roku do 5 lat', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('13BC6549-3E44-532B-BCBE-E5199A253120', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'D469B344-631B-5A72-8954-BDFF3E2F4D12', N'4', N'4', N'powyżej 5 lat', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('34FCFA41-2B50-5DDD-9222-CC030F07F4A8', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'Rb-UZc3', N'Rb-UZc3', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('BB2F42C0-8E0D-58AD-8E05-160FD3EDC704', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'K01', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('5D5C37E2-D2D1-5C0C-BD77-B4AD5EC2C6B3', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'K15', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B08527B3-8FB3-539A-889E-777CDB67EAD0', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'KP5', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B23FA1F7-2175-5B89-906E-D7431BABE383', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'KWL', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('845D6A12-2550-51D6-B755-E3DE3DEC0909', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'1', N'1', N'Ogółem', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C4B95B0C-5FFB-56D8-91A8-8D6F946F5121', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'2', N'2', N'do 1 roku', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('83EA9771-725A-58EC-8545-6941A9E365B3', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'3', N'3', N'powyżej 1 roku do 5 lat', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('74C066E9-3186-54A3-83DF-A1D2EFBA1DEF', '0D3488AA-C214-5DE3-8316-2AB23D057647', 'EC59F522-28E8-57FC-A42E-10BA8265EAE3', N'4', N'4', N'powyżej 5 lat', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('47AAD077-C3B6-520E-8E1F-F9293FDDA3AE', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'Rb-UZc4', N'Rb-UZc4', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('43C1483E-3999-52EE-BCED-36BC92CDB490', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'K01', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('8DD19C0C-0DC8-5BD2-A38A-1F759DA9F6A5', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'K15', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('481ED6C9-C644-560D-B39F-B4F39B2C54E7', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'KP5', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('346EDAC6-0DEB-5895-9A60-468479A06353', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'KWL', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6E4E97B8-7A22-580A-9654-3C9EE9834F90', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'1', N'1', N'Ogółem', 1, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3ABC8659-C2DE-501C-836B-4CE5BED1404C', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'2', N'2', N'do 1 roku', 2, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A8E9BD55-ED97-59C6-922E-C51903EE9E53', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'3', N'3', N'powyżej 1 roku do 5 lat', 3, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('76873D09-4BE0-5729-A25C-CB0FEB764D9A', '0D3488AA-C214-5DE3-8316-2AB23D057647', '73D0A072-1023-58D7-822C-19C2629F8B5C', N'4', N'4', N'powyżej 5 lat', 4, 10562, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('ADBBADE8-15B6-5C1E-B8B2-09142BA00650', '30B9D873-6814-558F-86E9-F47F31F8D5FA', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('1C214228-95FE-5EEA-B07D-138BA3791A9F', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('7933EF66-ADFE-5590-B50C-020A1F8E502A', '77E24B46-847E-56AF-A0CB-59AD905E6338', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('72E9ADAE-AD8E-532B-A458-9191BD270772', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 10570, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('5DAC4CBC-BE7E-5911-B6C6-A75D341F7256', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('9D1FE9F5-0F63-5070-9AF3-604D2B4EFD5B', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'Rb-Ztd', N'Rb-Ztd', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('6B45449C-E5A2-5A63-A813-973B0194917F', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'Z', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7AE0D40C-46CE-5287-BFB0-078D69B82CE8', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KO', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DBA25262-FE57-5E7B-BEA9-2B4F32E3747C', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KFP', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('63152098-3F9B-5AC6-B0D5-FB477871CCC8', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KG1', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('55AC6F14-7285-5B5B-B74D-FBA409E991DB', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KG2', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('58D9878B-D737-526F-9DF1-2914D87782B6', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KG3', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('45BAB147-855F-5F03-BFC9-8B54D6EDD985', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KG4', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A43CB317-A9B1-5D3F-8B53-4EED95AFC172', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KSP', 8, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C4562134-93F7-554F-B069-C6E4A76E8284', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KBC', 9, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('369DFDAE-7917-5ED9-8966-AAB4229929BF', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KBK', 10, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D299F434-5AA5-5C4F-BDA3-A42F0C11E416', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KIF', 11, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B020E880-14D9-5AF8-B310-B0047A4C6750', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KPN', 12, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('711C53F9-96C7-5ABF-9F82-5C6DAD969F3D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KGD', 13, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('0D2351E0-DE26-5B7F-A856-4F8C99A26167', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'KIN', 14, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('6C11668D-69D5-5EEF-A372-1482AE9CBD03', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'ZO', 15, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('116BC0A6-CBB7-52FD-B191-E8BCE230ABE8', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'ZIP', 16, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('ABA1C9B6-5FCC-5278-BDFD-A88362806FDF', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'ZIF', 17, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('7AB887AF-F8FD-5ECB-AAC1-9213F08E124D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'ZSE', 18, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F5E86AF4-E340-5553-9F56-AD22487252FB', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'ZPZ', 19, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('047F2F8D-C55E-574C-BD45-3C8C0C94FD06', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E', N'E', N'Zobowiązania według tytułów dłużnych', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C5D83E73-44F3-589E-9BD2-C1B0AD34EB57', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E1', N'E1', N'Papiery wartościowe', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2E568867-421E-533A-B8EA-58AD5243B8DC', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E11', N'E1.1', N'krótkoterminowe', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AADD1456-AFEB-5400-99FA-B65BDD5ECA59', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E12', N'E1.2', N'długoterminowe', 4, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('21AE54BE-4BF9-55A7-B77A-F69D845D6441', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E2', N'E2', N'Kredyty i pożyczki', 5, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8EF97038-4C9B-547A-9E12-B64723A4EDBF', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E21', N'E2.1', N'krótkoterminowe', 6, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('87123C46-6922-5B08-B2CD-04E2E25A316F', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E22', N'E2.2', N'długoterminowe', 7, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('766CFCF7-2674-5ECC-AF38-EAEC1FFE902D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E3', N'E3', N'Przyjęte depozyty', 8, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('939D57FB-A728-5762-BEAD-F8C152DC1430', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E4', N'E4', N'Wymagalne zobowiązania', 9, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EB113D34-717A-53A7-80E0-0542886F7286', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E41', N'E4.1', N'z tytułu dostaw i usług', 10, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D6078930-5467-5FC4-8748-3FD5CDD6956C', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'B00AD0D4-337A-5CA0-92BD-3790D9AA8BBB', N'E42', N'E4.2', N'pozostałe', 11, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('8F3D3169-11B9-5A82-B615-80FE5AAF0277', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'Rb-Zpg', N'Rb-Zpg', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('EDF1B477-3DB7-5D38-9269-FA71055D3DD5', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'O', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('973AED9B-3C86-56D9-A246-41E53A408027', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'FP', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C2325171-D2C9-5994-95A0-E62B8F281D1D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'G1', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('5DBB18A1-CD8F-5350-8710-4BDA0141FAD8', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'G2', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4E99FF99-411B-5785-95F9-A83777A9EB89', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'G3', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1CDAB3CE-A352-5786-9CB6-B0AD997ECA33', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'G4', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('D2246F91-80EC-5FCE-8E5E-235069BD9408', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'PP', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A38910C7-471E-5B20-81F8-19212B4F1374', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'SP', 8, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('813E5C73-9890-55E8-909E-2E671E9F7137', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'F1', N'F1', N'Poręczenia', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4620C6A4-17DA-5E3B-AD43-64BB1677EFF5', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'F2', N'F2', N'Gwarancje', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B3FDA851-570E-57B7-8F3A-B146DC1CB13C', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '13774F55-F48C-5423-9142-13A822487F11', N'F3', N'F3', N'Pozostałe zobowiązania warunkowe', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('2F52050F-699E-5BA2-932F-8318BDABF32B', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'Rb-Zkp', N'Rb-Zkp', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('ACC2BC67-3D6A-562D-8383-BCFFB06F4863', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'BPO', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2FA9E631-D3C4-5CC3-8820-20CC67C9C987', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'BPD', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4D853A9E-92A4-5E8B-A2C2-0F9ADC3B77D1', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'IZO', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('DD5101D5-9B92-5D70-8281-C66847883259', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'IZD', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E649C196-9F08-590E-B28A-323B51225AAE', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'Razem', NULL, N'Kredyty i pożyczki ogółem', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('43576482-8A88-5EDB-920B-901A1B7665CC', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'1', N'1', N'kredyty', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4415EE67-52A7-528D-90B9-138DBFD2EB0F', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '34FA14A4-C504-557A-9DAD-0303FF482EC9', N'2', N'2', N'pożyczki', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('9BC2C30F-EDAE-57E8-8FA0-CF62FF146A61', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'Rb-Zod', N'Rb-Zod', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A23535A0-2F03-53A6-83D9-DF3841EC854D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'ZO', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2461BA4B-653E-5765-B953-7D5AC12E09C6', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'ZW', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('21CE7AD7-86B9-5B70-9AAD-27B81612FFAB', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'ZN', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A8E9AFD7-823B-54CF-8AAD-48C3B6C69568', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'Razem', NULL, N'Odsetki i dyskonto ogółem', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('24C95D93-B7AC-591C-A3B0-5F520427709D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'1', N'1', N'odsetki', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E8FFECE0-31C2-5D90-8BD8-9F2BB00EC279', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '9C7E7AC6-FE5F-5047-8D3B-1AA45EA17DDA', N'2', N'2', N'dyskonto', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('D5FE1F13-B379-52B3-B3FD-C1B74770F5AF', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', N'Rb-Zdu', N'Rb-Zdu', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F4557EBA-AF66-5E4C-8BE5-E779F56275C8', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('E92B673A-F593-52A2-AE42-C4CC6171545D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', N'W', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('30A8FEB4-19A0-5DBA-82F9-D2AC7846A047', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', N'1', N'1', N'Zobowiązania zaliczane do państwowego długu publicznego', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('51824B16-59B0-5396-A059-490ADB4DDB4D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '1DD7A924-CB6A-5E9D-9B88-6653EBDCD821', N'2', N'2', N'Pozostałe zobowiązania', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('A260ECC3-3CC3-5613-AD30-B5ADBF2315ED', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '0DC8ABF7-CB66-5DCA-BF54-5A38DE00394D', N'Rb-Zzk', N'Rb-Zzk', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C137F12A-E5F0-5A62-83FB-9F48832DC249', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '0DC8ABF7-CB66-5DCA-BF54-5A38DE00394D', N'O', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('286AB2C8-2050-522D-94ED-5D7DF9BDBB0F', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '0DC8ABF7-CB66-5DCA-BF54-5A38DE00394D', N'1', N'1', N'Zobowiązania krótkoterminowe', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F0239E75-471D-50F5-82C2-A6FAD0AE2518', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', '0DC8ABF7-CB66-5DCA-BF54-5A38DE00394D', N'2', N'2', N'w tym wymagalne', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5B328349-1ADC-5A6B-B474-88C7E565D3A4', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'Rb-Ztk', N'Rb-Ztk', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('86E5C462-A229-5E2F-B9B9-91C73FBFEE18', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'O', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C8BA92C2-DF2D-5FC3-BBC2-BF1DD8D0A4C0', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'BK', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('375695E5-6A2E-51A4-9144-C63AD429155B', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'INF', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B493D443-55FE-561C-A87C-C0ED716DC2EF', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'IP', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('83E87AE4-533A-5C6F-947E-F3072CACFFC6', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'PN', 5, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('50119C11-AFAC-5215-A34A-2FCE3536F597', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'PW', 6, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2839F8FD-2A28-58F2-A5C1-21DA3858856D', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'WZ', 7, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2827F4AF-C0C8-5910-95DE-23B80C70FFD3', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'Razem', NULL, N'Tytuły dłużne, kredyty i pożyczki ogółem', 1, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1C0EBA9E-DF34-531D-AAF6-F439E5EFE76A', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'1', N'1', N'tytuły dłużne', 2, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FCC82FCF-702B-5BFC-B905-57EAD94FB3D2', '7B2B249D-4F98-5BF1-982C-A137670DC8B6', 'F9BAC599-9A6D-59F6-8EF9-7C30F4244D60', N'2', N'2', N'kredyty i pożyczki', 3, 10570, 15, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('8DF42FB7-977C-53F8-99A8-2A3538241734', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 66, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('BDF05615-756F-5894-BB26-28A8594C5179', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('67F6C165-B45C-59CD-9E5A-E656355908A9', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'SP1na', N'SP1na', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B84D6D6C-A4B5-5E86-8C59-FF80756DF232', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('3698CDF3-50C1-5755-9BE9-15B469277C84', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'S', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('80C70D71-3272-58DD-A9BE-A3CD747669BE', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'Z', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A77E302B-4171-5D6E-B44A-7760924DE49F', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'1', N'1', N'od gruntów', 1, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('99052389-CC1C-5724-B4C5-49B0558BD7DE', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'2', N'2', N'od budynków', 2, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DF4A6E4A-D2AE-53DE-955E-51FC0B1A6152', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'C57DC0A5-B44F-5137-A559-A8FB85173622', N'3', N'3', N'od budowli', 3, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('99E815D8-CF3E-5985-B10D-1F2DBF76BD74', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'SP1ra', N'SP1ra', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('74A7A13A-BD35-5540-BD23-4C0A88A013EB', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A2AFC976-C44A-56A9-B0A2-717CBCAF99B7', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'S', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('ADC90766-0EF3-50D7-A491-54A27DB65EF3', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'Z', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D15A4FE1-CB48-5F44-A1FA-7DF33FFF1851', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'1', N'1', N'od gruntów gospodarstw rolnych', 1, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AEEA0659-BD6B-5239-A13D-43E9A8F08BB7', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'ECFCECF6-3BEE-5547-935D-DA45AEA499BE', N'2', N'2', N'od pozostałych gruntów', 2, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('55BAA086-AE4E-53F9-88D3-E6019D5255C0', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'SP1la', N'SP1la', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('23D967C5-7EFD-52B8-8415-0FA500B75923', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('9BB98574-4994-5D31-B19E-21353B6BA090', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'S', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('AC0286C4-5CEF-528C-AECA-258D7D017894', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'Z', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1364A435-42A9-5989-9115-BE50DEDDEEF9', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'1', N'1', N'od lasów', 1, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B29D953E-ABEF-5E64-9C46-2F02AC7AC927', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 'E9350665-9DA6-594E-ADF6-771CABC812F7', N'2', N'2', N'od lasów ochronnych', 2, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5A4F513B-3AA6-5F82-A323-2DC7507EF8FD', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'SP1u', N'SP1u', 4, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('B41B8608-102B-57B9-8322-C8F28F39F00D', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'NrUchwaly', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('56683F7F-E569-5075-934C-4CD193F14FA8', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'DataPodjecia', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F9BF3AA7-1BD3-5695-838F-08B1F1FC65D0', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'WSprawie', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DFD1C640-0058-58A4-89C7-2E33C5B099EF', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'1', N'1', N'Uchwała w sprawie stawek podatku od nieruchomości', 1, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6F7062D5-B3B3-59EE-8F11-0C83F14FE453', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', '53E53424-91E0-5094-BAB2-22CDDE3E232A', N'2', N'2', N'Uchwała w sprawie podatku rolnego', 2, 66, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('89B4C5E4-9AE8-5D32-AFD4-3CCC98D78AD4', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 16392, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('6E362FE1-22CE-5B5D-90B1-C6D7DF35A4E1', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('9CAA5A9D-B5A8-5B1A-9EFF-F5361B2FDD19', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Bil-A', N'Bil-A', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('2FA7F7FC-C579-5772-AB55-511269FBC7DC', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('E2F75397-7FFE-5C92-BA3F-79545D454403', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('280E0394-E869-5A14-9131-D15CC1AFCF11', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'A', N'A', N'Aktywa trwałe', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('92883599-8BC5-5761-8C14-842640F2C6BB', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AI', N'A.I', N'Wartości niematerialne i prawne', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('867C2D36-384F-5165-94B1-BD8F77E6B29E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII', N'A.II', N'Rzeczowe aktywa trwałe', 3, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C7D4D9F5-1FC7-5FD8-BB1B-77CF21DA18C5', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII1', N'A.II.1', N'Środki trwałe', 4, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AEA6EB61-17F5-563F-8B2A-FD997F70C641', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII11', N'A.II.1.1', N'Grunty', 5, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('93A44334-0CE7-5D4D-93CF-2194F88EBBE5', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII12', N'A.II.1.2', N'Budynki, lokale i obiekty inżynierii lądowej i wodnej', 6, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F9C92066-00C6-5F50-9D20-A2DC6006DE2D', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII13', N'A.II.1.3', N'Urządzenia techniczne i maszyny', 7, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A56B72FA-E9D8-55F1-A678-1FB7E10C9C39', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII14', N'A.II.1.4', N'Środki transportu', 8, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4259F2E6-2F58-5400-BD63-7E394F7ADE42', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII15', N'A.II.1.5', N'Inne środki trwałe', 9, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CDC10223-D0FA-5448-AA3C-034742F9BDB6', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII2', N'A.II.2', N'Środki trwałe w budowie (inwestycje)', 10, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CAF87798-32AB-59BF-860B-20382958019E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII3', N'A.II.3', N'Zaliczki na środki trwałe w budowie (inwestycje)', 11, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('80599CA5-BDB1-5B99-8BB3-3288C7BE4EDC', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII', N'A.III', N'Należności długoterminowe', 12, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D24F70AD-A797-5901-9307-14F00E01D084', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV', N'A.IV', N'Długoterminowe aktywa finansowe', 13, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('33ACD297-6FA6-50FB-B805-3A240652D583', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV1', N'A.IV.1', N'Akcje i udziały', 14, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('52A9709B-E7B2-5F9D-B4D8-2A14DA22AD8E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV2', N'A.IV.2', N'Inne papiery wartościowe', 15, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C878E739-155A-56EF-8094-A9954ED6AB0E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV3', N'A.IV.3', N'Inne długoterminowe aktywa finansowe', 16, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E985143B-09A4-575B-9CBC-6B12131EB08D', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AV', N'A.V', N'Wartość mienia zlikwidowanych jednostek', 17, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('94CDF05C-BAA4-5E2D-8393-2A9C4810BE64', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'B', N'B', N'Aktywa obrotowe', 18, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('37A2E019-1EFE-57F6-972F-859653E187BA', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI', N'B.I', N'Zapasy', 19, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3FC12F91-4559-5EAE-82D6-3EE0E48507CC', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI1', N'B.I.1', N'Materiały', 20, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3C2214E4-4028-545F-986B-FDEB1E3E559A', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI2', N'B.I.2', N'Półprodukty i produkty w toku', 21, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CC176590-ED4F-5353-B4C0-D22010A6D904', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI3', N'B.I.3', N'Produkty gotowe', 22, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C3FDE2E2-51C7-593D-9787-DA089D71A57A', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI4', N'B.I.4', N'Towary', 23, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('737053ED-BBB4-53A7-A5B3-23040E49C194', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII', N'B.II', N'Należności krótkoterminowe', 24, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FFDBF85A-3E94-55E1-B036-A4ADF5CB5202', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII1', N'B.II.1', N'Należności z tytułu dostaw i usług', 25, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8EA7B77F-32D4-5F07-AB6C-8259417327AB', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII2', N'B.II.2', N'Należności od budżetów', 26, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A49FD5A4-F0CA-59CA-9708-468629DE579E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII3', N'B.II.3', N'Należności z tytułu ubezpieczeń i innych świadczeń', 27, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2E125C8E-EE5D-5CE1-B948-4AFE5DA7BD87', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII4', N'B.II.4', N'Pozostałe należności', 28, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D52EFB00-1ACD-5E4E-B2F1-8FF104D497C9', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII5', N'B.II.5', N'Rozliczenia z tytułu środków na wydatki budżetowe i z tytułu dochodów budżetowych', 29, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3568ECC6-5D6C-5A86-A13A-C57BB3F7546D', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII', N'B.III', N'Krótkoterminowe aktywa finansowe', 30, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('529334A6-E6B7-5D85-AF52-F4C49E839282', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII1', N'B.III.1', N'Środki pieniężne w kasie', 31, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6336691B-D012-578A-B0ED-2956686FA2AE', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII2', N'B.III.2', N'Środki pieniężne na rachunkach bankowych', 32, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E36A405E-B7D2-56C9-A0EA-BAC5375C1E24', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII3', N'B.III.3', N'Środki pieniężne państwowego funduszu celowego', 33, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0E7A5941-3427-5149-8DFE-2D1B3347643A', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII4', N'B.III.4', N'Inne środki pieniężne', 34, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('22921566-60CE-553B-9F0B-EE3BCD1D935C', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII5', N'B.III.5', N'Akcje lub udziały', 35, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E89A3367-9354-5F87-AC2E-4691092A63F0', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII6', N'B.III.6', N'Inne papiery wartościowe', 36, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3BBCC9FB-BCA9-59F5-AD45-49F2DC702D77', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII7', N'B.III.7', N'Inne krótkoterminowe aktywa finansowe', 37, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2A33B036-88AF-5C04-A8E1-F4DC014D5FEC', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIV', N'B.IV', N'Rozliczenia międzyokresowe', 38, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A19C3C18-4AA1-5D4D-92E6-7E00DA3AD2F7', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Suma', N' ', N'Suma aktywów', 39, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('FDB478EA-D42C-51D2-8E02-A393BF73EB93', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'Bil-P', N'Bil-P', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('34A3DD06-1E0C-505F-9C7A-96B801E47C41', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('A3E9FD69-BB6B-5800-942D-5AB8F58BB1C5', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7025ACE4-B053-52B6-89D3-FFF8050D889D', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'A', N'A', N'Fundusz', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2A38EAE7-9BCB-51E3-B8D5-43EBD4DA33A8', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AI', N'A.I', N'Fundusz jednostki', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2B00D9BF-83DC-5ADB-8C1E-E2F2DAF5271E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AII', N'A.II', N'Wynik finansowy netto (+, -)', 3, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D21D926C-B565-5A7F-B7FD-5C7A60D7F975', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AII1', N'A.II.1', N'Zysk netto (+)', 4, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5C8FF48E-7C21-5B2C-8336-E6C3484FEB0A', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AII2', N'A.II.2', N'Strata netto (-)', 5, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('336DA67B-5F87-597A-B130-AA426343F492', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AIII', N'A.III', N'Odpisy z wyniku finansowego (nadwyżka środków obrotowych) (-)', 6, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A808CE89-F9B1-5D39-A2B6-8EB834964E84', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'AIV', N'A.IV', N'Fundusz mienia zlikwidowanych jednostek', 7, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DC63A639-DF37-511B-AC94-3425176F7C39', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'B', N'B', N'Fundusze placówek', 8, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('165CCF23-2DC9-5390-B98C-F1815380DEBB', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'C', N'C', N'Państwowe fundusze celowe', 9, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B8711E16-1DE4-5EE9-BF67-5AC36CCD7B13', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'D', N'D', N'Zobowiązania i rezerwy na zobowiązania', 10, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AB2B038B-67A9-5B57-A547-AAD31948123B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DI', N'D.I', N'Zobowiązania długoterminowe', 11, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('61B7D51B-944B-545E-85BE-30F176CB2925', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII', N'D.II', N'Zobowiązania krótkoterminowe', 12, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7D052D68-13D4-5D12-81D2-A0EF57AEB9B6', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII1', N'D.II.1', N'Zobowiązania z tytułu dostaw i usług', 13, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F7F5A838-EF63-548B-A274-CE39A148E617', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII2', N'D.II.2', N'Zobowiązania wobec budżetów', 14, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F8402FC7-5A8A-5754-82BD-E3096915F77F', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII3', N'D.II.3', N'Zobowiązania z tytułu ubezpieczeń i innych świadczeń', 15, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('77E0DF82-62D3-5316-A5BF-0CA592F26E0C', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII4', N'D.II.4', N'Zobowiązania z tytułu wynagrodzeń', 16, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D31936C8-D867-5C5A-84F6-60248A0B6E15', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII5', N'D.II.5', N'Pozostałe zobowiązania', 17, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('822BA8DC-4731-5CDA-81E8-50AF24843C56', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII6', N'D.II.6', N'Sumy obce (depozytowe, zabezpieczenie wykonania umów)', 18, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B60408D9-351A-5DA9-BB26-0E4201E2CB2E', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII7', N'D.II.7', N'Rozliczenia z tytułu środków na wydatki budżetowe i z tytułu dochodów budżetowych', 19, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9854B7EF-48E3-5F5A-B43B-0261F0DD692B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII8', N'D.II.8', N'Fundusze specjalne', 20, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FD8704B0-6951-5082-B5D9-D0B36F577FDF', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII81', N'D.II.8.1', N'Zakładowy Fundusz Świadczeń Socjalnych', 21, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D8E9254F-5915-590D-8494-141B0D024D6B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DII82', N'D.II.8.2', N'Inne fundusze', 22, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F4549B83-8446-51F3-95AA-0835D9D0D38B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DIII', N'D.III', N'Rezerwy na zobowiązania', 23, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7D666539-344C-56F4-8482-442999AAC8AE', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'DIV', N'D.IV', N'Rozliczenia międzyokresowe', 24, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('701B416D-8161-5697-8438-7E7758D96F68', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', '2A28E694-B314-533F-B981-D487C014012B', N'Suma', N' ', N'Suma pasywów', 25, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('F7B36EAD-37B9-53FE-A6D2-BF661D4351AE', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Bil-UzS', N'Bil-UzS', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('36547D04-FC95-532A-B1B0-2E539CCF46B1', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Wartosc', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('F3252C20-773F-5B0D-A68E-E7CAE79ED821', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('2605B3A4-025B-544D-A625-6ABE94E946BF', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('1FB668B6-7B7E-536A-8A6C-4A235AE078F6', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Bil-A', N'Bil-A', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('C96E88E5-929E-58DE-87DD-06B7841D97C4', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('0CB1C547-B531-5520-B10E-D798A3987BF2', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('59B92C21-30F0-5C13-BDED-25E94552706B', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'A', N'A', N'Aktywa trwałe', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9FF92313-32FB-5D32-B8A9-2C7E4ACF414A', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AI', N'A.I', N'Wartości niematerialne i prawne', 2, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D6DE8C68-CAC7-57F7-B977-BF54B2D35C5C', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AII', N'A.II', N'Rzeczowe aktywa trwałe', 3, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6DA8F223-BD70-50D1-9F19-8A05ECAA8415', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII', N'A.III', N'Środki trwałe', 4, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('928E7D44-20AB-5666-A681-B6BDD7CBAA24', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII11', N'A.III.1.1', N'Grunty', 5, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('3A17AD6F-C557-5020-8F19-C41C977B6B72', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII12', N'A.III.1.2', N'Budynki, lokale i obiekty inżynierii lądowej i wodnej', 6, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F7636BFC-E95B-5B62-BA29-88D464B46C98', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII13', N'A.III.1.3', N'Urządzenia techniczne i maszyny', 7, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A6BC9452-9D33-5884-8C6F-E01B0944E538', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII14', N'A.III.1.4', N'Środki transportu', 8, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('707775EC-3A52-5D3D-8645-F56AA279409A', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIII15', N'A.III.1.5', N'Inne środki trwałe', 9, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7DB3310E-A03B-5978-80D3-9BA900FA1990', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV', N'A.IV', N'Długoterminowe aktywa finansowe', 10, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7452C8EF-2ACC-5BAB-BDCF-FC935518941A', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV11', N'A.IV.1.1', N'Akcje i udziały', 11, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('49EA7565-CDDD-571B-8758-58D7AB21DC36', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV12', N'A.IV.1.2', N'Inne papiery wartościowe', 12, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DE53D881-F832-56A8-86D1-27AC31105C7E', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AIV13', N'A.IV.1.3', N'Inne długoterminowe aktywa finansowe', 13, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A6301C55-FDD9-5EE8-B492-A967FEA0BA81', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AV', N'A.V', N'Należności długoterminowe', 14, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0C894B5C-3BA4-5F36-9629-B4A555CDC8C7', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'AVI', N'A.VI', N'Wartość mienia zlikwidowanych jednostek', 15, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AE549845-9C4B-5120-9078-B6C9C72C5786', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'B', N'B', N'Aktywa obrotowe', 16, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1C14CFF1-480F-590C-BD95-F7614FAE1844', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BI', N'B.I', N'Zapasy', 17, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('934E3448-A6B1-570E-AF1C-08027C049AE3', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BII', N'B.II', N'Należności krótkoterminowe', 18, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('049E804D-CF48-5326-8890-A5482D0228CE', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIII', N'B.III', N'Krótkoterminowe aktywa finansowe', 19, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('ADFF753E-AD4C-52A8-A567-CC69D63E4D6B', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BIV', N'B.IV', N'Środki pieniężne', 20, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CAB5F98F-D625-599B-BA07-5778C2B2200C', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'BV', N'B.V', N'Rozliczenia międzyokresowe', 21, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EB2E0FCC-4361-553B-8207-0A8C6BA5F242', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'C', N'C', N'Aktywa jednostek zlikwidowanych', 22, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('84EFCD39-7C8D-5F9E-849C-DA7C59BAE09B', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Suma', N' ', N'Suma aktywów', 23, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('CFFCFAD4-388C-5C27-B8D1-95C6D0B2E291', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'Bil-P', N'Bil-P', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('9B2FE89E-47F7-5C51-B929-A39FEB8EFE73', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1CC15629-9CEF-5AA7-A9F0-E41A63EEDB98', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('68DCE3C0-9620-5899-8440-F178A0A60CC2', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'A', N'A', N'Fundusz', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B15FFDBB-318E-5286-AD57-48B0A49803AB', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AI', N'A.I', N'Fundusz jednostek', 2, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FFF79025-77CB-594C-B855-5AA0B69F653F', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AII', N'A.II', N'Wynik finansowy', 3, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('21CD4E7D-E207-51B4-8AAF-B863326ED6AB', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AIII', N'A.III', N'Odpisy z wyniku finansowego', 4, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('84A41E04-02CC-5923-A7DA-A9D31B812C41', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AIV', N'A.IV', N'Wynik wykonania budżetu', 5, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C16F03B6-B71F-5A99-A7EC-4C539410A3E9', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AIV11', N'A.IV.1.1', N'nadwyżka budżetu', 6, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E1B4677D-9407-549E-87BA-D3742F2E81AE', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AIV12', N'A.IV.1.2', N'deficyt budżetu', 7, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('932E81A5-9D5B-519A-A03D-5E55B6DCB0AD', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AV', N'A.V', N'Wynik finansowy jednostek', 8, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('57E91005-6228-53A4-BDE1-6AC1F7004838', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AV11', N'A.V.1.1', N'zysk netto', 9, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('26DE7AE1-AD1F-5F47-B3BB-FD2154BF30E2', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AV12', N'A.V.1.2', N'strata netto', 10, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1DE53340-C9F6-550D-A167-B37CD3DB7D76', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AVI', N'A.VI', N'Fundusze placówek', 11, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CABD4A6A-8468-51CB-833B-2BBBAB4D60BE', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'AVII', N'A.VII', N'Fundusz mienia zlikwidowanych jednostek', 12, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('105F5DD1-45C2-54AF-BF30-8213105BD893', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'B', N'B', N'Zobowiązania długoterminowe', 13, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5296C35F-2451-566E-A89D-48C510472473', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'BI', N'B.I', N'Kredyty i pożyczki', 14, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('45526545-2AFD-5FA5-A3B4-A2E04E139CD8', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'BII', N'B.II', N'Pozostałe zobowiązania długoterminowe', 15, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('72E075E6-2764-5E2C-B46F-DDB7D7A9D3B9', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'C', N'C', N'Zobowiązania krótkoterminowe', 16, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('362B785D-329B-5092-9C39-E97FCE5EC52D', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'CI', N'C.I', N'Kredyty i pożyczki', 17, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('93332E60-96F6-5DAA-BC88-335AFA36A25F', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'CII', N'C.II', N'Zobowiązania z tytułu dostaw i usług', 18, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8AC81999-A935-50CE-9D42-AB7DD8DD8FC9', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'CIII', N'C.III', N'Fundusze specjalne', 19, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F2B79E88-F6B8-54FD-B7E4-0A25BF1793EB', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'CIV', N'C.IV', N'Pozostałe zobowiązania krótkoterminowe', 20, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F134DF52-4824-57BC-AFD5-58C30BFB683E', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'D', N'D', N'Rezerwy na zobowiązania', 21, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EB013BA7-DB92-5030-B392-8C94111B58BF', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'E', N'E', N'Rozliczenia międzyokresowe', 22, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('6A0973B8-BEA9-5BEF-AFB6-E26FF16815EC', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', '2A28E694-B314-533F-B981-D487C014012B', N'Suma', N' ', N'Suma pasywów', 23, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('A88EE9FB-AE37-5471-8FC3-A62C98F929FA', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Bil-UzS', N'Bil-UzS', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('407AC3F2-3FED-5B93-8FFF-1BCCFC7F2551', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Wartosc', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('9C4D857C-4DC8-5299-BAF5-A21FAB166941', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 10562, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('3C183D7E-4D35-542C-82B9-AEE6F81D3EBB', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('BC38BE83-D1F6-5F54-9416-04C3E4BCDD3F', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Bil-A', N'Bil-A', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('137CA6F8-1B11-5AEB-9ACE-EEA25109E582', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('FB916CC2-D7AF-5424-96B9-186DF5E620E8', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('17B9F82A-931A-5CFA-8315-4AB0FAD33D6D', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'I', N'I', N'Środki pieniężne', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('858C8DA5-7EFD-5DFF-A6E9-63D61C134C7B', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'I1', N'I.1', N'Środki pieniężne budżetu', 2, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('036A4A2D-9069-53A8-827A-560E6BD662B9', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'I11', N'I.1.1', N'Środki na rachunkach budżetu', 3, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0BC17BEE-4ABB-597B-982F-15EB8F269C4D', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'I12', N'I.1.2', N'Środki budżetu w drodze', 4, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('005ACBD9-9006-5A96-B9A9-5F5BBF4FA43B', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II', N'II', N'Należności i rozliczenia', 5, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5E705AAC-7600-5D7B-98D5-6BE04F4914C1', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II1', N'II.1', N'Należności finansowe', 6, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E10E99CD-F84D-50DB-AAAA-6F368CA097F7', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II11', N'II.1.1', N'długoterminowe', 7, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A18DAFAF-A26F-55DD-9EDB-05A10EBAEA3C', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II12', N'II.1.2', N'krótkoterminowe', 8, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A6A512D2-CD46-5965-83C7-220291826D28', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II2', N'II.2', N'Rozliczenia z jednostkami budżetowymi', 9, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E4AF76E1-8943-53E6-9F07-E19FDE393ABB', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'II3', N'II.3', N'Pozostałe należności i rozliczenia', 10, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DC576A28-2634-5676-9FB0-0A7DEE4106E7', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'III', N'III', N'Pozostałe aktywa', 11, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('042CF2E6-5100-55CF-9042-A4C86737DA0B', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '31BDCDB8-89C9-53DF-B924-CCA6C144823F', N'Suma', N' ', N'Suma aktywów', 12, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('C8BA3024-48D9-5A8F-84A2-1736ABD3C380', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'Bil-P', N'Bil-P', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('18A4B11A-E636-5997-A73F-841526D44720', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('531668E9-D042-5EA2-8294-73C06AB91811', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'K', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E44ECF7B-4482-558E-BEE1-8514E1EA6F3F', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I', N'I', N'Zobowiązania', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2C28B242-21C1-5A27-913C-975E1D33B31C', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I1', N'I.1', N'Zobowiązania finansowe', 2, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D0888E61-EE0E-5EE3-9865-BDB16835B94C', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I11', N'I.1.1', N'długoterminowe', 3, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7EC3857F-0180-5C94-AC4B-E509382A0835', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I12', N'I.1.2', N'krótkoterminowe', 4, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('673EAD7B-DACC-50A8-91AB-FD62C8B81DB3', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I2', N'I.2', N'Zobowiązania wobec budżetów', 5, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('877B50C5-FBA4-5DF0-B4F8-5658B14B7802', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'I3', N'I.3', N'Pozostałe zobowiązania', 6, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CD57C381-CB0A-58D2-A333-9F1376617A1E', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II', N'II', N'Rozliczenia i wynik budżetu', 7, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('61896B66-4EDB-5BA9-B122-FB9E300905AA', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II1', N'II.1', N'Skumulowany wynik budżetu', 8, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A4D8AC8E-41DD-5888-8916-851CC6A26CC7', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II11', N'II.1.1', N'nadwyżka budżetu', 9, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('E93D46CA-62A7-5DCB-BAA7-E93C6A6150A4', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II12', N'II.1.2', N'deficyt budżetu', 10, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('73E42203-7EB9-557B-977A-4112AB03CCCA', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II13', N'II.1.3', N'wynik z lat ubiegłych', 11, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7203CAC6-5474-5DE2-ADA7-69C4E39216A7', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II2', N'II.2', N'Rozliczenia z tytułu dochodów budżetowych', 12, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('43DB2E90-6562-5F66-8CA9-60ACE4830107', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II3', N'II.3', N'Rozliczenia z tytułu wydatków budżetowych', 13, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F598D704-B2CC-5095-8EEA-C8ACE69D6004', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II4', N'II.4', N'Niewykonane wydatki niewygasające', 14, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7D04CB93-7CE1-5F91-B75F-6B9D3D7B8747', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'II5', N'II.5', N'Pozostałe rozliczenia', 15, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4D6703A2-BB74-5D68-9CD4-8F4A4CA4DBC9', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'III', N'III', N'Pozostałe pasywa', 16, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DA4E5E92-83EC-5010-B136-E45C498B0523', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', '2A28E694-B314-533F-B981-D487C014012B', N'Suma', N' ', N'Suma pasywów', 17, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('E0A5DCBA-3192-51F4-A725-B94F1047C5BE', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Bil-UzS', N'Bil-UzS', 3, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('12F0CC36-8247-5D99-A605-EA4DA81CEC90', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 'F4655410-7693-5578-B2CA-EB55C191F977', N'Wartosc', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('94B2CF81-2AEC-50A6-A169-77FAAF91B602', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', 16392, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('8BF0B443-CAFE-5BAC-9562-FC6F581E7635', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5571C51A-976D-574C-AE2F-7CE6CF6F3D17', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', '224594DF-2488-5A25-852B-B0423D70DF34', N'F-Infpoz', N'F-Infpoz', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('405DE4DC-C339-5F8B-9A70-7B7718BB0432', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', '224594DF-2488-5A25-852B-B0423D70DF34', N'Z', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5261CBF7-24E1-57AD-A138-E4DBAFAB43BE', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', '224594DF-2488-5A25-852B-B0423D70DF34', N'1', N'1', N'Wprowadzenie do sprawozdania finansowego', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C49E2950-E59B-5D8C-AAFF-D1AFAFB713E1', '7EFA325F-FCCD-5094-ACDD-C75D3772F283', '224594DF-2488-5A25-852B-B0423D70DF34', N'2', N'2', N'Dodatkowe informacje i objaśnienia', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('D322B802-83E0-506A-A0BE-43AC5D557009', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', 16392, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('87A97114-3B0B-5E16-882A-29A81AFB064F', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('5D74E202-C5B8-5635-AC71-88DF3721CBCD', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'F-Stany', N'F-Stany', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F873532D-CFCE-5573-9655-92C3F50C5538', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('81716A97-5E47-5976-B489-62DAF0E7225E', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'B', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8F37B9D2-F5D0-5495-AEEC-52367ABF1DAF', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'A', N'A', N'Przychody netto z podstawowej działalności operacyjnej', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('17AF4785-0CDC-5E08-B2AD-61969DDF0AC3', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AI', N'A.I', N'Przychody netto ze sprzedaży produktów', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8BB84AF7-50B7-5528-8765-BE59DC8BCE4F', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AII', N'A.II', N'Zmiana stanu produktów', 3, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A0C662FD-0F24-5C17-8395-4D6673328435', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AIII', N'A.III', N'Koszt wytworzenia produktów na własne potrzeby jednostki', 4, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9C940A44-3BFA-5E4A-B7E5-A51ED7FFC51B', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AIV', N'A.IV', N'Przychody netto ze sprzedaży towarów i materiałów', 5, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('14B95E70-0CC0-5CBE-82FB-9F7D4DF5DF7F', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AV', N'A.V', N'Dotacje na finansowanie działalności podstawowej', 6, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AF284ED2-594C-57D4-AA80-543ED8FCE418', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'AVI', N'A.VI', N'Przychody z tytułu dochodów budżetowych', 7, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0F116EAD-9757-58AD-875C-B17D2091C72B', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'B', N'B', N'Koszty działalności operacyjnej', 8, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('97C42DDF-3646-5CAD-9E94-41A7F42C93AC', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BI', N'B.I', N'Amortyzacja', 9, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B47EA67F-0C01-5223-AE97-26D0F836EC2F', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BII', N'B.II', N'Zużycie materiałów i energii', 10, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('59329C62-FB8A-5E01-BB8B-2B37B042720B', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BIII', N'B.III', N'Usługi obce', 11, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B158BDAB-7177-5D81-8AFB-AC19F24A32F1', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BIV', N'B.IV', N'Podatki i opłaty', 12, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F4854F65-FD48-551E-981A-E3609643B9BC', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BV', N'B.V', N'Wynagrodzenia', 13, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('C35594A1-AEED-5103-A14E-D444A3E4E143', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BVI', N'B.VI', N'Ubezpieczenia społeczne i inne świadczenia dla pracowników', 14, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B895937F-2AD2-50A7-97B2-1BF089762A3A', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BVII', N'B.VII', N'Pozostałe koszty rodzajowe', 15, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('545970AA-0AD5-5402-8557-B9EE09A724A7', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BVIII', N'B.VIII', N'Wartość sprzedanych towarów i materiałów', 16, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F01B6479-4FE0-51E4-B8D1-2EAD04FBCA0D', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BIX', N'B.IX', N'Inne świadczenia finansowane z budżetu', 17, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CC51E166-EF84-56A2-88E2-E7A67E5C82B8', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'BX', N'B.X', N'Pozostałe obciążenia', 18, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5E891A33-64E6-5C13-B9A0-DFBCDAEEE0FA', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'C', N'C', N'Zysk (strata) z działalności podstawowej (A - B)', 19, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('880C3D4C-5361-5172-86A8-127074877EC3', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'D', N'D', N'Pozostałe przychody operacyjne', 20, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('195B4045-04B3-5F22-9904-683395261CC3', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'DI', N'D.I', N'Zysk ze zbycia niefinansowych aktywów trwałych', 21, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FF69234E-DB4D-5520-B0B5-DE78A4F654EB', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'DII', N'D.II', N'Dotacje', 22, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9C36D103-E497-5A76-9834-35D2F63AAFF2', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'DIII', N'D.III', N'Inne przychody operacyjne', 23, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('11357FBB-EC76-53C0-8A7A-311A2554FCCF', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'E', N'E', N'Pozostałe koszty operacyjne', 24, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9DBEB273-DCBD-50B9-A6EB-BDC78B3BFD4C', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'EI', N'E.I', N'Koszty inwestycji finansowanych ze środków własnych', 25, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2E09C00F-3EFE-5097-9F4E-1E6BA85A8EE8', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'EII', N'E.II', N'Pozostałe koszty operacyjne', 26, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D0F904B6-4A38-5FA2-A870-C0357F2E0F0A', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'F', N'F', N'Zysk (strata) z działalności operacyjnej (C + D - E)', 27, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D167D4A4-5A80-5C55-92A2-D75005CBA651', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'G', N'G', N'Przychody finansowe', 28, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B342A9ED-5047-5530-A066-89CFE39451A6', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'GI', N'G.I', N'Dywidendy i udziały w zyskach', 29, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('4DDBC23E-24F9-5E85-9B24-886A9021D68B', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'GII', N'G.II', N'Odsetki', 30, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0D96D11F-71A3-57C8-8616-0B4ABD0F37DC', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'GIII', N'G.III', N'Inne', 31, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('1A6B11F7-0E1D-5F90-8872-14F86E835BBF', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'H', N'H', N'Koszty finansowe', 32, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('00998358-AEB7-58AC-8897-DC24B9642C7A', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'HI', N'H.I', N'Odsetki', 33, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('96A5E6EF-6190-5523-B3C7-E4BFB2D4EFF0', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'HII', N'H.II', N'Inne', 34, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F8AAF33B-1D71-5360-AF41-CF2D193D09A1', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I', N'I', N'Zysk (strata) brutto (F + G - H)', 35, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5D90784C-E031-5460-867A-82144FD39FF6', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'J', N'J', N'Podatek dochodowy', 36, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B2D9452D-D341-5C60-B325-94CF0D6E36A7', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'K', N'K', N'Pozostałe obowiązkowe zmniejszenia zysku (zwiększenia straty)', 37, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CF7716FA-E20D-5BAB-867E-5144EFE7F04D', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'L', N'L', N'Zysk (strata) netto (I - J - K)', 38, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('F223E8F6-F8CE-531A-81DF-93D76940D766', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', 'E2CD8BF1-183C-5C71-9FE8-7EACD826DA0C', N'F-UzS', N'F-UzS', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('4001EBB0-9AA5-5DD5-AC08-1C8898172A0D', '93A8C77B-32CB-51FC-BCA0-B43E4801E389', 'E2CD8BF1-183C-5C71-9FE8-7EACD826DA0C', N'Wartosc', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('4946C8AF-62E9-5C22-8CD9-187DBE36008F', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', 16392, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('DA3AB57C-0A53-594B-80E5-CA5BE126FA40', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', 2010, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('45A14DDC-282C-5559-BF5B-929EBB941EC0', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'F-Stany', N'F-Stany', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('1FE88094-FE20-53C6-A060-34D2D716AA05', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'P', 1, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('E1F05A09-065D-52AD-BB9F-85494061352F', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'B', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EBEEAD2F-805A-55CD-8F65-4CEA671475A4', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I', N'I', N'Fundusz jednostki na początek okresu (BO)', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B36ED967-3065-5F6E-ADB9-C12226322892', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I1', N'I.1', N'Zwiększenia funduszu', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('EFADD960-E60B-535D-90FC-8D9EADD96BEF', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I11', N'I.1.1', N'Zysk bilansowy za rok ubiegły', 3, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('AEC18879-0B2E-5AFE-B26C-196FA2758A85', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I12', N'I.1.2', N'Zrealizowane wydatki budżetowe', 4, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('9F6E4AFE-F80A-5C77-8B51-9B6522F7C5BC', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I13', N'I.1.3', N'Zrealizowane płatności ze środków europejskich', 5, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('11806307-BD54-5763-8E7F-95D881307017', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I14', N'I.1.4', N'Środki na inwestycje', 6, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('79397485-3FC7-5B5E-A823-E4C272C21B7D', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I15', N'I.1.5', N'Aktualizacja wyceny środków trwałych', 7, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FE3C89A3-2917-515A-88BC-1FAF0BB7180A', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I16', N'I.1.6', N'Nieodpłatnie otrzymane środki trwałe i wartości niematerialne i prawne', 8, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('BFC562CC-0406-596A-BA04-458DE10965CF', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I17', N'I.1.7', N'Aktywa otrzymane w ramach centralnego zaopatrzenia', 9, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D4106192-7DA3-5150-86FD-6C37C0D28194', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I18', N'I.1.8', N'Pozostałe odpisy z wyniku finansowego za rok bieżący', 10, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('DEC5442D-0B18-55E5-9498-DB83B6CD1CAE', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I19', N'I.1.9', N'Pasywa przejęte od zlikwidowanych lub połączonych jednostek', 11, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('88D99F07-C651-5916-8D7E-6F9EBD53B237', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I110', N'I.1.10', N'Inne zwiększenia', 12, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A522D1CF-E3C3-521F-9273-B7E30335428A', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I2', N'I.2', N'Zmniejszenia funduszu jednostki', 13, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2DD518B9-3DE3-5B9C-8202-70EA50697F34', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I21', N'I.2.1', N'Strata za rok ubiegły', 14, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('44D3DB06-176A-537C-9CE6-1FDDB1DA580B', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I22', N'I.2.2', N'Zrealizowane dochody budżetowe', 15, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('58F3FDF8-4CA1-5A72-9D85-F736B439B92B', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I23', N'I.2.3', N'Rozliczenie wyniku finansowego i środków obrotowych za rok ubiegły', 16, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('7A84A006-9607-53CA-A74B-B619C39F63D8', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I24', N'I.2.4', N'Dotacje i środki na inwestycje', 17, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FCEF8F98-5205-56A7-A6F4-DECFD39368B4', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I25', N'I.2.5', N'Aktualizacja wyceny środków trwałych', 18, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('B7ACA687-0637-57E4-B08F-8E769B7C2645', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I26', N'I.2.6', N'Wartość sprzedanych i nieodpłatnie przekazanych środków trwałych', 19, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('73F90FAD-5711-58F6-A11F-3D381984DC9E', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I27', N'I.2.7', N'Pasywa przekazane w związku z likwidacją lub połączeniem jednostek', 20, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('52F243CB-F980-5144-AB11-FE39BEFA3555', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I28', N'I.2.8', N'Aktywa przekazane w ramach centralnego zaopatrzenia', 21, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('2C8E2E2C-A5B2-525E-98B0-3C9A20F76ED3', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'I29', N'I.2.9', N'Inne zmniejszenia', 22, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('FEC1DD01-D1DC-5957-AED9-EE1DCE6854EF', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'II', N'II', N'Fundusz jednostki na koniec okresu (BZ)', 23, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CEA5CFDD-1078-5E6C-85E7-4E1DCDB1620F', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'III', N'III', N'Wynik finansowy netto za rok bieżący (+, -)', 24, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('97302805-29D0-52AB-B46F-6B82D8FE54A2', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'III1', N'III.1', N'zysk netto (+)', 25, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('D0141792-0FD1-5CFA-BC34-FBFE219534CC', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'III2', N'III.2', N'strata netto (-)', 26, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('A2251121-F32C-57BF-BAE7-16F18B387722', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'III3', N'III.3', N'nadwyżka środków obrotowych (-)', 27, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('79D03C62-0828-56C3-9294-4E53303D4F17', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', '73F561C5-A3E1-56E4-84E0-7945CA87B297', N'IV', N'IV', N'Fundusz (II +, - III)', 28, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieCzesc] (scz_ID, scz_TypSprawozdania_slo_ID, scz_CzescSprawozdania_slo_ID, scz_Kod, scz_Opis, scz_Kolejnosc, scz_DataOd) VALUES ('B8B2239B-EA65-5A5E-8688-447469063445', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', 'E2CD8BF1-183C-5C71-9FE8-7EACD826DA0C', N'F-UzS', N'F-UzS', 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieKolumna] (sk_ID, sk_TypSprawozdania_slo_ID, sk_CzescSprawozdania_slo_ID, sk_Nazwa, sk_Kolejnosc, sk_DataOd) VALUES ('F8FF092A-25C1-53C5-BF99-EAC4153E4407', '9EBE7A66-2926-5A8C-A3AC-AEB12066024B', 'E2CD8BF1-183C-5C71-9FE8-7EACD826DA0C', N'Wartosc', 1, '20100101')
-- Balance sheets' fixed supplementary data (Bil-UzS: its own rows, by symbol, whose value the unit types); the rows a unit may
-- break down under (sw_MoznaUszczeg: the balance sheets' and financial statements' "other" rows, every SP-1 property tax and
-- resolution row), and the SP-1 of the first half-year (P1), the period in which the model lets its rows be broken down
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('0937776E-8FAA-4A33-8041-EF27D209F14B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 'F4655410-7693-5578-B2CA-EB55C191F977', N'1', N'1', N'Dana uzupełniająca 1', 1, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('CCBA15FA-219D-46EA-B1F8-58D54E2A924B', '1C0DFD81-FFAA-550A-8B70-76E9898A1BE5', 'F4655410-7693-5578-B2CA-EB55C191F977', N'2', N'2', N'Dana uzupełniająca 2', 2, 16392, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('495AEF84-B800-4CE9-A304-3D5C2819D62D', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 'F4655410-7693-5578-B2CA-EB55C191F977', N'1', N'1', N'Dana uzupełniająca 1', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('5C42A6B5-7F55-43AF-BCD0-2B78CD228A4E', '465C9B0C-E684-5DF3-B0AD-21DBFCF6A453', 'F4655410-7693-5578-B2CA-EB55C191F977', N'2', N'2', N'Dana uzupełniająca 2', 2, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('8B5A7F0B-1DC4-4088-A8FC-C8ADA27953A0', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 'F4655410-7693-5578-B2CA-EB55C191F977', N'1', N'1', N'Dana uzupełniająca 1', 1, 10562, 8, 0, 0, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieWiersz] (sw_ID, sw_TypSprawozdania_slo_ID, sw_CzescSprawozdania_slo_ID, sw_Kod, sw_Symbol, sw_Opis, sw_Kolejnosc, sw_TypJednostki, sw_Okres, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu, sw_DataOd) VALUES ('F84CE32E-9F0A-47C0-B383-A1089E89C785', '81B9BE04-5156-5729-AB4A-A4BDF966EC66', 'F4655410-7693-5578-B2CA-EB55C191F977', N'2', N'2', N'Dana uzupełniająca 2', 2, 10562, 8, 0, 0, '20100101')
UPDATE [dbo].[ad_SprawozdanieWiersz] SET sw_MoznaUszczeg = 1 WHERE sw_CzescSprawozdania_slo_ID IN ('31BDCDB8-89C9-53DF-B924-CCA6C144823F', '2A28E694-B314-533F-B981-D487C014012B', '73F561C5-A3E1-56E4-84E0-7945CA87B297') AND (sw_Opis LIKE N'Pozostał%' OR sw_Opis LIKE N'Inne%')
UPDATE [dbo].[ad_SprawozdanieWiersz] SET sw_MoznaUszczeg = 1 WHERE sw_CzescSprawozdania_slo_ID IN ('C57DC0A5-B44F-5137-A559-A8FB85173622', '53E53424-91E0-5094-BAB2-22CDDE3E232A')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_DataOd) VALUES ('9E2ECFB7-437A-4C9B-877F-550358118B77', 'C33E602A-D537-5536-8DBC-1BD99E8C66DB', 'B459EB9C-1F9A-4334-8594-9F22F5B9EB99', 66, '20100101')
-- Rb-ZN (a JST's report for the grant dispenser, added from its package's report list: DodajRbZN) in each quarter, in the package
-- to the RIO that DodajRbZN and PozycjaPaczka name (pa_WartoscBitowa 2 in so_Paczka), of the periods of type OkresMF
INSERT INTO [dbo].[ad_Paczka] (pa_ID, pa_Nazwa, pa_OdbiorcaTyp, pa_TypOkresu_slo_ID, pa_WartoscBitowa, pa_Kolejnosc, pa_Atrybut) VALUES ('F31B7EA5-E129-4DD2-B2E8-109AEA870801', N'Sprawozdania Rb-50 i Rb-ZN', 4, '0D9C8C1B-1BB2-4DF6-B51A-7B0229C8C129', 2, 0, 0)
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_Paczka, so_DataOd) VALUES ('0BE0C31A-83B0-477B-9F4B-5C1148F94E07', '30B9D873-6814-558F-86E9-F47F31F8D5FA', 'F72BDBF2-224E-5DD7-A523-F56CCCD7C643', 10562, 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_Paczka, so_DataOd) VALUES ('2D4D2AF3-E5E3-4576-9D83-4B07A7B27B66', 'D73DA858-34F3-5B99-8DE0-3AA68387219B', 'F72BDBF2-224E-5DD7-A523-F56CCCD7C643', 10562, 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_Paczka, so_DataOd) VALUES ('4C707734-9071-4374-898A-938103DF064A', '77E24B46-847E-56AF-A0CB-59AD905E6338', 'F72BDBF2-224E-5DD7-A523-F56CCCD7C643', 10562, 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieOkres] (so_ID, so_Okres_slo_ID, so_TypSprawozdania_slo_ID, so_TypJednostki, so_Paczka, so_DataOd) VALUES ('199BCEFA-5D75-420B-8EB0-5334B8E06517', '24BE6FD3-1217-4ADB-A921-F95B2465B7FC', 'F72BDBF2-224E-5DD7-A523-F56CCCD7C643', 10562, 2, '20100101')
INSERT INTO [dbo].[ad_SprawozdanieRok] (sr_ID, sr_TypSprawozdania_slo_ID, sr_RokOd, sr_WylacznieAgregacja, sr_WysylkaDoGus) VALUES ('67CB024F-E3C0-42F9-8233-6A73481F0404', 'F72BDBF2-224E-5DD7-A523-F56CCCD7C643', 2010, 0, 0)
GO

-- A small budget classification under an approved regulation: a few sections, chapters, paragraphs of each kind and fourth digits
INSERT INTO [dbo].[ad_Rozporzadzenie] (rozp_ID, rozp_DziennikUstaw, rozp_DataPodjecia, rozp_DataWejscia, rozp_Status_slo_ID, rozp_WSprawie, rozp_OrganPodejmujacy) VALUES ('E0253F7F-95D3-5843-A0B0-A55361FC6E5A', N'Dz.U. 2010 nr 38 poz. 207', '20100302', '20100101', '36862EF9-D34A-497C-AA3C-7B4C2C8A8738', N'szczegółowej klasyfikacji dochodów, wydatków, przychodów i rozchodów oraz środków pochodzących ze źródeł zagranicznych', N'Minister Finansów')
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('E1701CCB-29E5-55DF-A1BB-2BB6ABAE58F4', 'E1701CCB-29E5-55DF-A1BB-2BB6ABAE58F4', N'010', N'Rolnictwo i łowiectwo', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('C709460D-A017-5683-98B1-EF8B85575CBF', 'C709460D-A017-5683-98B1-EF8B85575CBF', N'600', N'Transport i łączność', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('A070BC64-E92E-58D9-BDA9-E81A1963E60C', 'A070BC64-E92E-58D9-BDA9-E81A1963E60C', N'700', N'Gospodarka mieszkaniowa', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('3FAC636B-1CB8-55D9-89A0-68233EB626F9', '3FAC636B-1CB8-55D9-89A0-68233EB626F9', N'750', N'Administracja publiczna', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('5885BE9A-E638-5EC0-AB48-8F4C4E5D9DEF', '5885BE9A-E638-5EC0-AB48-8F4C4E5D9DEF', N'756', N'Dochody od osób prawnych, od osób fizycznych i od innych jednostek nieposiadających osobowości prawnej oraz wydatki związane z ich poborem', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('D0F8A7AD-D323-599E-9852-3F86A1E19336', 'D0F8A7AD-D323-599E-9852-3F86A1E19336', N'758', N'Różne rozliczenia', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Dzial] (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES ('0C93D003-C271-5314-9034-BD1BB3AB6811', '0C93D003-C271-5314-9034-BD1BB3AB6811', N'801', N'Oświata i wychowanie', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('6A09174A-50AF-5DBF-B96F-C9C22E8C8D92', '6A09174A-50AF-5DBF-B96F-C9C22E8C8D92', N'01010', N'010', N'Infrastruktura wodociągowa wsi', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('0E013195-B9D9-54F3-9AB4-4485D9F124F4', '0E013195-B9D9-54F3-9AB4-4485D9F124F4', N'60016', N'600', N'Drogi publiczne gminne', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('3DB8D2A7-0ED3-567C-B11B-214864B6C869', '3DB8D2A7-0ED3-567C-B11B-214864B6C869', N'70005', N'700', N'Gospodarka gruntami i nieruchomościami', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('749052C7-9741-5104-ABBB-B32D873DDDFB', '749052C7-9741-5104-ABBB-B32D873DDDFB', N'75023', N'750', N'Urzędy gmin (miast i miast na prawach powiatu)', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('176097E7-8B6E-5033-BE57-287F58EF12CA', '176097E7-8B6E-5033-BE57-287F58EF12CA', N'75615', N'756', N'Wpływy z podatku rolnego, podatku leśnego, podatku od czynności cywilnoprawnych, podatków i opłat lokalnych od osób prawnych i innych jednostek organizacyjnych', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('2FE713E2-0B96-5B66-B5F3-4FA3D7935603', '2FE713E2-0B96-5B66-B5F3-4FA3D7935603', N'75621', N'756', N'Udziały gmin w podatkach stanowiących dochód budżetu państwa', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('30A54F1E-62D2-5B5A-815E-D91D230AE5AF', '30A54F1E-62D2-5B5A-815E-D91D230AE5AF', N'75801', N'758', N'Część oświatowa subwencji ogólnej dla jednostek samorządu terytorialnego', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('48A22EDB-105C-5DD5-9888-AA62F84A18DE', '48A22EDB-105C-5DD5-9888-AA62F84A18DE', N'75818', N'758', N'Rezerwy ogólne i celowe', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Rozdzial] (roz_ID, roz_ConstID, roz_Symbol, roz_SymbolDzialu, roz_Tekst, roz_Uwagi, roz_Wersja, roz_DataOd, roz_rozp_ID, roz_Atrybut, roz_WystepujeWTypieJednostki) VALUES ('6040F1A8-64D7-53AB-95F0-1B2B98A2CC55', '6040F1A8-64D7-53AB-95F0-1B2B98A2CC55', N'80101', N'801', N'Szkoły podstawowe', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('BDB2926D-7696-5E68-8747-0EFD4572D2A9', 'BDB2926D-7696-5E68-8747-0EFD4572D2A9', N'001', N'Wpływy z podatku dochodowego od osób fizycznych', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('177C7B43-19AA-59F6-BB3A-F83DB903C5F6', '177C7B43-19AA-59F6-BB3A-F83DB903C5F6', N'002', N'Wpływy z podatku dochodowego od osób prawnych', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('A242BECB-70AD-568E-88BC-5B31557E12E1', 'A242BECB-70AD-568E-88BC-5B31557E12E1', N'031', N'Wpływy z podatku od nieruchomości', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('E14B827F-104D-5370-A233-3B59B83D5A78', 'E14B827F-104D-5370-A233-3B59B83D5A78', N'075', N'Wpływy z najmu i dzierżawy składników majątkowych Skarbu Państwa, jednostek samorządu terytorialnego lub innych jednostek zaliczanych do sektora finansów publicznych oraz innych umów o podobnym charakterze', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('2A7EE0A0-E48B-5483-A79F-E44B66BFD3C9', '2A7EE0A0-E48B-5483-A79F-E44B66BFD3C9', N'292', N'Subwencje ogólne z budżetu państwa', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '4A9ADA06-C298-5DB3-BA16-816FE1BFDF74', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('931E3BB7-C4D8-5CC3-8FB9-AAB86EDAE679', '931E3BB7-C4D8-5CC3-8FB9-AAB86EDAE679', N'401', N'Wynagrodzenia osobowe pracowników', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'FE43D57D-0369-5BFE-B665-69E8F42454F2', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('C352F1E4-B9DC-5899-9BE6-236D41D019F8', 'C352F1E4-B9DC-5899-9BE6-236D41D019F8', N'421', N'Zakup materiałów i wyposażenia', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'FE43D57D-0369-5BFE-B665-69E8F42454F2', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('25938260-6A97-50DE-9CB9-313AF51B4FC4', '25938260-6A97-50DE-9CB9-313AF51B4FC4', N'430', N'Zakup usług pozostałych', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'FE43D57D-0369-5BFE-B665-69E8F42454F2', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('EF917BCC-20C4-56C2-BA6A-C01E91B2C353', 'EF917BCC-20C4-56C2-BA6A-C01E91B2C353', N'481', N'Rezerwy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'FE43D57D-0369-5BFE-B665-69E8F42454F2', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('0505E43F-9ED4-5366-96CA-F63F11A45870', '0505E43F-9ED4-5366-96CA-F63F11A45870', N'605', N'Wydatki inwestycyjne jednostek budżetowych', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'FE43D57D-0369-5BFE-B665-69E8F42454F2', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('AD627033-E95D-5461-99AC-DCEC5D0B4DF5', 'AD627033-E95D-5461-99AC-DCEC5D0B4DF5', N'905', N'Przychody jednostek samorządu terytorialnego z niewykorzystanych środków pieniężnych na rachunku bieżącym budżetu', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '9AB984F8-8E78-5C23-9F18-FDE1B386C7F4', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('734A66D5-0971-5B54-86B6-E7BA8CC64FBC', '734A66D5-0971-5B54-86B6-E7BA8CC64FBC', N'950', N'Wolne środki, o których mowa w art. 217 ust. 2 pkt 6 ustawy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '9AB984F8-8E78-5C23-9F18-FDE1B386C7F4', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('C96243AF-7027-5382-AEC7-783D3FEFFA5E', 'C96243AF-7027-5382-AEC7-783D3FEFFA5E', N'952', N'Przychody z zaciągniętych pożyczek i kredytów na rynku krajowym', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '9AB984F8-8E78-5C23-9F18-FDE1B386C7F4', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('51E121E1-B727-584A-892B-150E4B726934', '51E121E1-B727-584A-892B-150E4B726934', N'963', N'Spłaty pożyczek otrzymanych na finansowanie zadań realizowanych z udziałem środków pochodzących z budżetu UE', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '3F29A367-3BCA-5FA2-BA11-FCA9708B99CC', 0, 0, 32767)
INSERT INTO [dbo].[ad_Paragraf] (par_ID, par_ConstID, par_Symbol, par_Tekst, par_Uwagi, par_Wersja, par_DataOd, par_rozp_ID, par_Typ_slo_ID, par_Atrybut, par_Kategoria, par_WystepujeWTypieJednostki) VALUES ('90340882-DFF5-532D-BF39-12A589F18A7E', '90340882-DFF5-532D-BF39-12A589F18A7E', N'992', N'Spłaty otrzymanych krajowych pożyczek i kredytów', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '3F29A367-3BCA-5FA2-BA11-FCA9708B99CC', 0, 0, 32767)
INSERT INTO [dbo].[ad_FinansowanieParagrafu] (fp_ID, fp_ConstID, fp_Symbol, fp_Tekst, fp_Uwagi, fp_Wersja, fp_DataOd, fp_Rozp_ID, fp_Typ_slo_ID, fp_Atrybut, fp_WystepujeWTypieJednostki, fb_WartoscBitowa) VALUES ('8913011E-EEBD-54BC-B27B-91E56F3D17F1', '8913011E-EEBD-54BC-B27B-91E56F3D17F1', N'0', N'Dochody bez udziału środków, o których mowa w art. 5 ust. 1 pkt 2 i 3 ustawy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', 'C04462BB-BAEF-52AE-B069-DCBF37202B9D', 0, 32767, 1)
INSERT INTO [dbo].[ad_FinansowanieParagrafu] (fp_ID, fp_ConstID, fp_Symbol, fp_Tekst, fp_Uwagi, fp_Wersja, fp_DataOd, fp_Rozp_ID, fp_Typ_slo_ID, fp_Atrybut, fp_WystepujeWTypieJednostki, fb_WartoscBitowa) VALUES ('8289A5AA-71C9-521D-80EF-2AE413A2684E', '8289A5AA-71C9-521D-80EF-2AE413A2684E', N'0', N'Wydatki bez udziału środków, o których mowa w art. 5 ust. 1 pkt 2 i 3 ustawy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '52A698AE-4720-5D5E-88D6-F0199AE444C0', 0, 32767, 2)
INSERT INTO [dbo].[ad_FinansowanieParagrafu] (fp_ID, fp_ConstID, fp_Symbol, fp_Tekst, fp_Uwagi, fp_Wersja, fp_DataOd, fp_Rozp_ID, fp_Typ_slo_ID, fp_Atrybut, fp_WystepujeWTypieJednostki, fb_WartoscBitowa) VALUES ('24249BCC-903E-535C-BC61-5F90EE78C912', '24249BCC-903E-535C-BC61-5F90EE78C912', N'7', N'Wydatki finansowane ze środków, o których mowa w art. 5 ust. 1 pkt 2 i 3 ustawy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '52A698AE-4720-5D5E-88D6-F0199AE444C0', 0, 32767, 4)
INSERT INTO [dbo].[ad_FinansowanieParagrafu] (fp_ID, fp_ConstID, fp_Symbol, fp_Tekst, fp_Uwagi, fp_Wersja, fp_DataOd, fp_Rozp_ID, fp_Typ_slo_ID, fp_Atrybut, fp_WystepujeWTypieJednostki, fb_WartoscBitowa) VALUES ('4389D027-B0BF-54CD-B62A-EB12AF1FBF25', '4389D027-B0BF-54CD-B62A-EB12AF1FBF25', N'9', N'Wydatki na współfinansowanie programów z udziałem środków, o których mowa w art. 5 ust. 1 pkt 2 i 3 ustawy', N'', 1, '20100101', 'E0253F7F-95D3-5843-A0B0-A55361FC6E5A', '52A698AE-4720-5D5E-88D6-F0199AE444C0', 0, 32767, 8)
GO

-- The template of the WPF undertakings attachment (uch_WPFPrzedsiewziecia) under the WPF regulation: the total, 1.a and 1.b (the wizard's
-- sources) and a row for each undertaking category (KategoriaPrzedsiewziecia bit), under which the undertakings of that category are listed
INSERT INTO [dbo].[uch_WPFWzorzec] (wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID) VALUES ('9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'uch_WPFPrzedsiewziecia', 2013, NULL, N'WPFPrzedsiewziecia', '20130101', NULL, '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A02')
INSERT INTO [dbo].[uch_RozpWPFWzr] (rwz_ID, rwz_rzp_ID, rwz_wpfw_ID) VALUES ('31B00EFA-909B-5908-AB60-F8D973E88F80', '5E0B7A61-2C4D-4F1E-9A3B-7D2C8E1F4A02', '9855463C-B71D-5EBE-B892-2A0A43D31ADC')
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('8171ECE5-D224-5B04-9869-996C6869D349', '9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'1', N'[1.1]+[1.2]', N'1', N'Wydatki na przedsięwzięcia - ogółem', 1, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('7EB27E8B-0980-4408-B77D-DF60D0BF820E', '9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'1.a', N'[1.1]', N'1.a', N'- wydatki bieżące', 2, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('898C7277-4D80-4FF1-B6CE-909EF701E903', '9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'1.b', N'[1.2]', N'1.b', N'- wydatki majątkowe', 3, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('4CFF11BD-E3DE-50D0-B62E-830BCDE36119', '9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'1.1', NULL, N'1.1', N'Wydatki bieżące na przedsięwzięcia', 4, 0, 1, 1, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('06A304B0-CA84-56FA-AA9B-1CA1930702FF', '9855463C-B71D-5EBE-B892-2A0A43D31ADC', N'1.2', NULL, N'1.2', N'Wydatki majątkowe na przedsięwzięcia', 5, 0, 1, 2, 1, 0, 0)
GO

-- The regulation WPF2022_1, in force from 2021 (its symbol is the Tag of a WPF on its templates, which the code compares with
-- "WPF2022_1"; a WPF adopted from 2022 must have it): in 2021 both regulations are in force and Dokument.UstalRozporzadzenie
-- asks a document of a budget year up to 2021 which one to take (reading the older one's end); from 2022 it is the only one in
-- force, so the branch for budget years from 2022, which needs three regulations in force, is not reached. Its WPF template
-- holds the rows the WPF2022_1 code reads by symbol (AbstractWPF.DetailWPFDataTable_AfterRecompute: 7.2, 8.1-8.4.1, 12.1-12.3
-- and the art15zoc rows it computes from 1.1, 2.1, 4.2-4.4 and the variant rows; the wizard "Pobierz wydatki na
-- przedsięwzięcia": 10.1.1, 10.1.2 and the projects' 1.a, 1.b), the rows the variant formulas need, and the totals; its
-- projects template has the WPF regulation's rows
INSERT INTO [dbo].[uch_Rozporzadzenie] (rzp_ID, rzp_Symbol, rzp_Opis, rzp_DataOd, rzp_DataDo) VALUES ('A82FC8E0-E663-4D84-AA44-F7DDBE91809A', N'WPF2022_1', N'Wieloletnia prognoza finansowa od 2022 r.', '20210101', NULL)
INSERT INTO [dbo].[uch_WPFWzorzec] (wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID) VALUES ('C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'uch_WPF', 2021, NULL, N'WPF2022_1', '20210101', NULL, 'A82FC8E0-E663-4D84-AA44-F7DDBE91809A')
INSERT INTO [dbo].[uch_RozpWPFWzr] (rwz_ID, rwz_rzp_ID, rwz_wpfw_ID) VALUES ('03D375C5-E18B-47FF-A35E-81910C00D7AE', 'A82FC8E0-E663-4D84-AA44-F7DDBE91809A', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB')
INSERT INTO [dbo].[uch_WPFWzorzec] (wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID) VALUES ('3691C860-5DAF-430A-8FD4-B016EB024CE5', N'uch_WPFPrzedsiewziecia', 2021, NULL, N'WPFPrzedsiewziecia2022_1', '20210101', NULL, 'A82FC8E0-E663-4D84-AA44-F7DDBE91809A')
INSERT INTO [dbo].[uch_RozpWPFWzr] (rwz_ID, rwz_rzp_ID, rwz_wpfw_ID) VALUES ('C0D03477-9418-458F-870D-8A1C21849DE9', 'A82FC8E0-E663-4D84-AA44-F7DDBE91809A', '3691C860-5DAF-430A-8FD4-B016EB024CE5')
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('9363B3D2-0CCC-48CF-9F7B-FE054D4E4068', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'1', N'[1.1]+[1.2]', N'1', N'Dochody ogółem', 1, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('58118517-A392-467B-A081-FF959FB9AE63', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'1.1', NULL, N'1.1', N'Dochody bieżące', 2, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('4E5C50D7-C57D-4C32-A455-0544138A9B2F', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'1.2', NULL, N'1.2', N'Dochody majątkowe', 3, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('36313A15-62B2-4DE5-AF9B-ACD4FAA60E66', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'1.2.1', NULL, N'1.2.1', N'ze sprzedaży majątku', 4, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('2338528B-30B4-402C-97E7-51080A5D44A6', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'2', N'[2.1]+[2.2]', N'2', N'Wydatki ogółem', 5, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('E6471112-74FE-4036-A84E-877FA4B721AF', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'2.1', NULL, N'2.1', N'Wydatki bieżące', 6, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('0CDF943E-4CEE-4B4A-AF07-1CBDB43B71D2', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'2.1.3', NULL, N'2.1.3', N'na obsługę długu (odsetki i dyskonto)', 7, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('6A8E696A-E5C1-4DA6-AB15-D7AE7D91BE16', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'2.2', NULL, N'2.2', N'Wydatki majątkowe', 8, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('46872712-AE95-4147-B15D-C01273B7FE40', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'3', N'[1]-[2]', N'3', N'Wynik budżetu', 9, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('AD103EB4-E694-4AEB-9C27-51409CE36DAB', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'4.2', NULL, N'4.2', N'Nadwyżka budżetowa z lat ubiegłych', 10, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('BB4456A4-B1D2-4EDD-B37A-464E6B609C36', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'4.3', NULL, N'4.3', N'Wolne środki, o których mowa w art. 217 ust. 2 pkt 6 ustawy', 11, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('44A314EE-C684-4500-8100-66E5E5FEC710', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'4.4', NULL, N'4.4', N'Niewykorzystane środki pieniężne, o których mowa w art. 217 ust. 2 pkt 8 ustawy', 12, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('01D1F12D-719F-4BD1-9746-C293247CD5B5', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'5.1', NULL, N'5.1', N'Spłaty rat kapitałowych kredytów i pożyczek oraz wykup papierów wartościowych', 13, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('55CB0F1F-0EC0-4E0E-9D1A-5D2F3C21AC03', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'7.2', NULL, N'7.2', N'Różnica między dochodami bieżącymi, skorygowanymi o środki, a wydatkami bieżącymi', 14, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('EE52B211-81A1-4F36-AE59-93D108682267', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.1', NULL, N'8.1', N'Relacja (R+O)/D, o której mowa po lewej stronie nierówności z art. 243 ust. 1 ustawy', 15, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('60DEDA9B-000D-4BE8-91ED-70E338150D90', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.1_vROD_2020', N'([5.1]+[2.1.3])/[1]', N'8.1_vROD_2020', N'Relacja (R+O)/D dla lat do 2025', 16, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('A46DC761-E1E9-4DFD-BE6C-DC716795846B', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.1_vROD_2026', N'([5.1]+[2.1.3])/[1]', N'8.1_vROD_2026', N'Relacja (R+O)/D dla lat od 2026', 17, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('F4D71B00-3F3A-42DE-990C-6C2CF174C853', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.2', NULL, N'8.2', N'Relacja (Db+Sm-Wb)/D, o której mowa po prawej stronie nierówności z art. 243 ust. 1 ustawy, dla danego roku', 18, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('218C5436-518E-4A6E-AB39-110E83545434', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.2_v2020', N'([1.1]+[1.2.1]-[2.1]+[2.1.3])/[1]', N'8.2_v2020', N'Relacja (Db+Sm-Wb)/D dla lat do 2025', 19, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('851C54CD-3428-4A3F-968D-910C35FD3D4B', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.2_v2026', N'([1.1]+[1.2.1]-[2.1]+[2.1.3])/[1]', N'8.2_v2026', N'Relacja (Db+Sm-Wb)/D dla lat od 2026', 20, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('DD1658B3-E025-41E7-A53E-B1392B16A486', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.3', NULL, N'8.3', N'Dopuszczalny limit spłaty zobowiązań: średnia relacji 8.2 z lat poprzednich (rok poprzedni według planu po III kwartale)', 21, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('CC98107B-7F13-4CFB-88A7-0F7E494DAD81', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.3.1', NULL, N'8.3.1', N'Dopuszczalny limit spłaty zobowiązań: średnia relacji 8.2 z lat poprzednich (rok poprzedni według przewidywanego wykonania)', 22, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('1BBAE015-4622-484D-A873-A713E8EB0CAE', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.4', NULL, N'8.4', N'Spełnienie wskaźnika spłaty zobowiązań, o którym mowa w art. 243 ustawy (8.3 - 8.1, w punktach bazowych)', 23, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('03777D3D-1FFD-4A7D-8664-31A45A24B88D', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'8.4.1', NULL, N'8.4.1', N'Spełnienie wskaźnika spłaty zobowiązań, o którym mowa w art. 243 ustawy (8.3.1 - 8.1, w punktach bazowych)', 24, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('79F5D2E1-A4BA-4B94-9AFA-850296F34E7E', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'10.1', N'[10.1.1]+[10.1.2]', N'10.1', N'Wydatki objęte limitem, o którym mowa w art. 226 ust. 3 pkt 4 ustawy', 25, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('A0B5B1F5-B78B-4070-980A-45D9784C7374', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'10.1.1', NULL, N'10.1.1', N'bieżące', 26, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('8A085CDB-AFCB-4E5A-82E1-C0548F2D6D17', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'10.1.2', NULL, N'10.1.2', N'majątkowe', 27, 0, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('FBBB2A40-A9A5-49D1-8347-BD796BE06B1A', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'12.1', NULL, N'12.1', N'Stopień niezachowania relacji z art. 242 ustawy', 28, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('130E65F6-0FC3-4F1B-80B1-E6759A4D20A7', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'12.2', NULL, N'12.2', N'Stopień niezachowania relacji z art. 243 ustawy (8.3)', 29, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('70E18D10-78DE-49AA-8A1C-8FC2AE95E2E5', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'12.3', NULL, N'12.3', N'Stopień niezachowania relacji z art. 243 ustawy (8.3.1)', 30, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('B4E35116-9E70-42CB-9BC9-737E7E7E5C8D', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'art15zoc_8.1_ROD', N'([5.1]+[2.1.3])/[1]', N'art15zoc_8.1_ROD', N'Relacja (R+O)/D z wyłączeniami, o których mowa w art. 15zoc ustawy o COVID-19', 31, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('E3AC9098-2B55-42A2-B927-370F5A36363E', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'art15zoc_8.4', NULL, N'art15zoc_8.4', N'Spełnienie wskaźnika spłaty zobowiązań z wyłączeniami art. 15zoc (8.3)', 32, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('B4B01E5E-89C0-4D3E-9F08-2D35B5491DF6', 'C9684EAB-4BCB-43C7-929A-F1523E1FE1FB', N'art15zoc_8.4.1', NULL, N'art15zoc_8.4.1', N'Spełnienie wskaźnika spłaty zobowiązań z wyłączeniami art. 15zoc (8.3.1)', 33, 1, 1, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('9656F421-CEC7-4115-B74A-2FC5B7A315EC', '3691C860-5DAF-430A-8FD4-B016EB024CE5', N'1', N'[1.1]+[1.2]', N'1', N'Wydatki na przedsięwzięcia - ogółem', 1, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('0C1859E7-3B7C-40C1-96BB-AD34812A2A88', '3691C860-5DAF-430A-8FD4-B016EB024CE5', N'1.a', N'[1.1]', N'1.a', N'- wydatki bieżące', 2, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('7BA9836D-2675-4022-B048-649684A1AA78', '3691C860-5DAF-430A-8FD4-B016EB024CE5', N'1.b', N'[1.2]', N'1.b', N'- wydatki majątkowe', 3, 1, 0, NULL, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('FB279CE2-E6F1-426C-84ED-D4C9B8F13441', '3691C860-5DAF-430A-8FD4-B016EB024CE5', N'1.1', NULL, N'1.1', N'Wydatki bieżące na przedsięwzięcia', 4, 0, 1, 1, 1, 0, 0)
INSERT INTO [dbo].[uch_WPFPozycjaWzorca] (wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Kolejnosc, wpfpw_Wyliczany, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_Grupa, wpfpw_Techniczny, wpfpw_Ukryty) VALUES ('1E8B9CA1-19DF-4BF3-A2AA-856E5141312D', '3691C860-5DAF-430A-8FD4-B016EB024CE5', N'1.2', NULL, N'1.2', N'Wydatki majątkowe na przedsięwzięcia', 5, 0, 1, 2, 1, 0, 0)
GO

-- The patterns of control-data import templates (a user's template copies one): the OLE DB source, its parameters (F: a file, D: a folder)
-- and the two mappings the template reads
INSERT INTO [dbo].[sid_ok_SzablonImportuDanychKontrolnych] (sid_ID, sid_Nazwa, sid_Szablon) VALUES ('C3C03875-92E8-5D3F-B4A5-E98C6AC99B65', N'Arkusz Excel', N'<?xml version="1.0" encoding="utf-16"?><ImportSettings xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns="http://tempuri.org/ImportScheme.xsd"><Parameters><Parameter><Name>[Plik]</Name><Value /><Type>F</Type></Parameter></Parameters><MappingList><MappingElement><From /><To>KodJednostki</To></MappingElement><MappingElement><From /><To>Wartosc</To></MappingElement></MappingList><ConnectionScheme>Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[Plik];Extended Properties=&quot;Excel 12.0 Xml;HDR=YES&quot;</ConnectionScheme><Name>Arkusz Excel</Name><Query>select * from [Arkusz1$]</Query></ImportSettings>')
INSERT INTO [dbo].[sid_ok_SzablonImportuDanychKontrolnych] (sid_ID, sid_Nazwa, sid_Szablon) VALUES ('8F1FD11F-04F7-5458-914C-28B4433571BC', N'Pliki DBF', N'<?xml version="1.0" encoding="utf-16"?><ImportSettings xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns="http://tempuri.org/ImportScheme.xsd"><Parameters><Parameter><Name>[Katalog]</Name><Value /><Type>D</Type></Parameter></Parameters><MappingList><MappingElement><From /><To>KodJednostki</To></MappingElement><MappingElement><From /><To>Wartosc</To></MappingElement></MappingList><ConnectionScheme>Provider=Microsoft.Jet.OLEDB.4.0;Data Source=[Katalog];Extended Properties=dBASE IV</ConnectionScheme><Name>Pliki DBF</Name><Query>select * from dane</Query></ImportSettings>')
-- The pattern of the WPF attachment's import templates: a sheet whose range do_importu holds the rows
INSERT INTO [dbo].[uch_WPFSzablonyImportowZalacznika] (siz_ID, siz_Nazwa, siz_CzyWzorcowy, siz_CzyDomyslny, siz_Szablon) VALUES ('B85400D5-7417-4CC7-B86D-92A016ABD13C', N'Arkusz Excel', 1, 0, N'<?xml version="1.0" encoding="utf-16"?><ImportSettings xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns="http://tempuri.org/ImportScheme.xsd"><Parameters><Parameter><Name>[Plik]</Name><Value /><Type>F</Type></Parameter></Parameters><ConnectionScheme>Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[Plik];Extended Properties=&quot;Excel 12.0 Xml;HDR=YES&quot;</ConnectionScheme><Name>Arkusz Excel</Name><Query>select * from do_importu</Query></ImportSettings>')
GO

-- The communication settings (one row): the addresses of the services are settings that point at the stand-ins on this machine
INSERT INTO [dbo].[kom_Konfiguracja] (kon_ID, kon_UrlSerwera, kon_TrezorUrl, kon_SDUrl, kon_Regon_EndpointAddress, kon_Gus_EndpointAddress, kon_RozmiarPaczkiDanych, kon_OkresSynchronizacji, kon_DataOstOdbioru_PW, kon_DataOstOdbioru_SRK, kon_DataOstOdbioru_SKB) VALUES ('1C119CC3-9640-55D6-A369-BC7AA7C1852D', N'http://127.0.0.1:8090/Komunikacja', N'http://127.0.0.1:8090/Trezor', N'http://127.0.0.1:8090/SD', N'http://127.0.0.1:8090/Regon', N'http://127.0.0.1:8090/TransGus', 1000, 60, '20000101', '20000101', '20000101')
GO

-- The change history of users, role membership and rights that DBHistorycznosc reads (kept from after the seed rows on).
CREATE TRIGGER [dbo].[HistoryLog_AppUser_Zmiany] ON [dbo].[AppUser] AFTER INSERT, UPDATE, DELETE
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @typ nvarchar(10), @host nvarchar(128), @uzytkownik nvarchar(128), @netbios nvarchar(128)
	SET @typ = CASE WHEN NOT EXISTS (SELECT * FROM deleted) THEN N'inserted' WHEN NOT EXISTS (SELECT * FROM inserted) THEN N'deleted' ELSE N'updated' END
	-- LoginForm sets the connection's workstation id to MACHINE\login
	SET @host = HOST_NAME()
	SET @netbios = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN LEFT(@host, CHARINDEX(N'\', @host) - 1) ELSE @host END
	SET @uzytkownik = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN SUBSTRING(@host, CHARINDEX(N'\', @host) + 1, 128) ELSE SUSER_SNAME() END
	INSERT INTO [dbo].[HistoryLog_AppUser] (hist_typ, hist_uzytkownik, hist_netbios, usr_ID, usr_Login, usr_Password, usr_Description, usr_Blocked, usr_IsBlocked, usr_PasswordChangedDate, usr_EnforceChangingPassword, usr_Membership)
	SELECT @typ, @uzytkownik, @netbios, usr_ID, usr_Login, usr_Password, usr_Description, usr_Blocked, usr_IsBlocked, usr_PasswordChangedDate, usr_EnforceChangingPassword, usr_Membership FROM inserted
	UNION ALL
	SELECT @typ, @uzytkownik, @netbios, usr_ID, usr_Login, usr_Password, usr_Description, usr_Blocked, usr_IsBlocked, usr_PasswordChangedDate, usr_EnforceChangingPassword, usr_Membership FROM deleted WHERE @typ = N'deleted'
END
GO

CREATE TRIGGER [dbo].[HistoryLog_AppRoleTree2_Zmiany] ON [dbo].[AppRoleTree2] AFTER INSERT, UPDATE, DELETE
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @typ nvarchar(10), @host nvarchar(128), @uzytkownik nvarchar(128), @netbios nvarchar(128)
	SET @typ = CASE WHEN NOT EXISTS (SELECT * FROM deleted) THEN N'inserted' WHEN NOT EXISTS (SELECT * FROM inserted) THEN N'deleted' ELSE N'updated' END
	-- LoginForm sets the connection's workstation id to MACHINE\login
	SET @host = HOST_NAME()
	SET @netbios = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN LEFT(@host, CHARINDEX(N'\', @host) - 1) ELSE @host END
	SET @uzytkownik = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN SUBSTRING(@host, CHARINDEX(N'\', @host) + 1, 128) ELSE SUSER_SNAME() END
	INSERT INTO [dbo].[HistoryLog_AppRoleTree2] (hist_typ, hist_uzytkownik, hist_netbios, hist_RoleName, rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden, rotr_CreatedWith_rotr_ID)
	SELECT @typ, @uzytkownik, @netbios, (SELECT rol_Name FROM [dbo].[AppRole] WHERE rol_ID = rotr_Child_rol_ID), rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden, rotr_CreatedWith_rotr_ID FROM inserted
	UNION ALL
	SELECT @typ, @uzytkownik, @netbios, (SELECT rol_Name FROM [dbo].[AppRole] WHERE rol_ID = rotr_Child_rol_ID), rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden, rotr_CreatedWith_rotr_ID FROM deleted WHERE @typ = N'deleted'
END
GO

CREATE TRIGGER [dbo].[HistoryLog_AppAccessControlList_Zmiany] ON [dbo].[AppAccessControlList] AFTER INSERT, UPDATE, DELETE
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @typ nvarchar(10), @host nvarchar(128), @uzytkownik nvarchar(128), @netbios nvarchar(128)
	SET @typ = CASE WHEN NOT EXISTS (SELECT * FROM deleted) THEN N'inserted' WHEN NOT EXISTS (SELECT * FROM inserted) THEN N'deleted' ELSE N'updated' END
	-- LoginForm sets the connection's workstation id to MACHINE\login
	SET @host = HOST_NAME()
	SET @netbios = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN LEFT(@host, CHARINDEX(N'\', @host) - 1) ELSE @host END
	SET @uzytkownik = CASE WHEN CHARINDEX(N'\', @host) > 0 THEN SUBSTRING(@host, CHARINDEX(N'\', @host) + 1, 128) ELSE SUSER_SNAME() END
	INSERT INTO [dbo].[HistoryLog_AppAccessControlList] (hist_typ, hist_uzytkownik, hist_netbios, acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate)
	SELECT @typ, @uzytkownik, @netbios, acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate FROM inserted
	UNION ALL
	SELECT @typ, @uzytkownik, @netbios, acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate FROM deleted WHERE @typ = N'deleted'
END
GO

-- Screens of Wyliczenie and Historycznosc
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B6268510-C51E-49F3-A696-2D2DB1BF2A8D', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Analiza.Wyliczenie', N'Model.Analiza.Wyliczenie', 80, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('9BE2A908-F08D-4B7A-8ADA-259302DE8BE5', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.Historycznosc', N'Model.Administracja.Historycznosc', 81, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('92BF8C20-54A0-412E-8EDE-22C9EEBBCAF8', 'B6268510-C51E-49F3-A696-2D2DB1BF2A8D', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Analiza.WyliczenieContent', N'Wyliczenie', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('4E58CD40-75EF-4DBC-9FB5-8F7A846B088D', '9BE2A908-F08D-4B7A-8ADA-259302DE8BE5', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.HistorycznoscContent', N'Historycznosc', 0, '20000101', NULL)
-- Screens and data that the joined items need
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('CADBEAF9-A7E2-5CB7-84F2-1FA19E9C1A4C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.ListaSprawozdan', N'Model.Sprawozdania.ListaSprawozdan', 85, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('4FC382B0-D8E3-5109-B7AB-7BFF3172A247', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaJednostekRegon', N'Model.Administracja.ListaJednostekRegon', 86, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('38BCBD89-56CC-5D1C-B74B-F46DF04ABF2F', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.UchwalyWPF.ListaSzablonowImportuZalacznikaWPF', N'Model.UchwalyWPF.ListaSzablonowImportuZalacznikaWPF', 87, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1AEC4738-C294-4BAC-91F4-22068FBCCD52', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Komunikacja.SkrzynkaLista', N'Model.Komunikacja.SkrzynkaLista', 88, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('C57B7462-D86A-4D63-A2AE-D811369B7B8C', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Komunikacja.KomSerwSettings', N'Model.Komunikacja.KomSerwSettings', 89, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('B3E0C7A2-5D41-4F8E-9C2B-7A1D6E3F0B58', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.WidokObiektu', N'Model.Administracja.WidokObiektu', 90, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('208F65FF-D2AA-57FC-8EF7-80824617D1EC', 'CADBEAF9-A7E2-5CB7-84F2-1FA19E9C1A4C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.ListaSprawozdanContent', N'ListaSprawozdan', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('48F846C0-E540-5739-A3C7-C117E21A9F5B', '4FC382B0-D8E3-5109-B7AB-7BFF3172A247', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaJednostekRegonContent', N'ListaJednostekRegon', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('FEBBD9B3-218D-5398-B482-0B1D803B7C32', '38BCBD89-56CC-5D1C-B74B-F46DF04ABF2F', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.ListaSzablonowImportuZalacznikaWPFContent', N'ListaSzablonowImportuZalacznikaWPF', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('0B510B64-0264-42F2-B7D0-DF5DE29C86A2', '1AEC4738-C294-4BAC-91F4-22068FBCCD52', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Komunikacja.SkrzynkaContent', N'SkrzynkaLista', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('00C146E9-25A3-4C55-81F2-A3E3BA6D8A82', 'C57B7462-D86A-4D63-A2AE-D811369B7B8C', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Komunikacja.KomSerwSettingsContent', N'KomSerwSettings', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('672E6E75-5648-417C-9A1C-5FC4BD2C070C', 'B3E0C7A2-5D41-4F8E-9C2B-7A1D6E3F0B58', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.WidokObiektuContent', N'WidokObiektu', 0, '20000101', NULL)
-- The MF's executor packages of the distribution service: the list with its status commands, a package on the plain detail screen
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('5F0C2E91-7A3B-4D6E-9B18-C4E2A7D05F31', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaPaczekWykonawcySD', N'Model.Administracja.ListaPaczekWykonawcySD', 101, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('A83D6B14-2E9F-4C71-8D05-3B7F19E6C2A4', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.PaczkaWykonawcySD', N'Model.Administracja.PaczkaWykonawcySD', 102, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D1E7F3A2-6B48-4C90-A5D3-82F0B6C19E57', '5F0C2E91-7A3B-4D6E-9B18-C4E2A7D05F31', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaPaczekWykonawcySDContent', N'ListaPaczekWykonawcySD', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('7C2A9E05-F31D-4B86-9E4A-D05B3C81F6A9', 'A83D6B14-2E9F-4C71-8D05-3B7F19E6C2A4', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.BestiaSzczegolyContentUI', N'PaczkaWykonawcySD', 0, '20000101', NULL)
-- Authorisation data types that the regulatory part's screen edits (ZalacznikCzescRegulacyjnaContent)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('D2DF07A6-D42D-436F-A5E0-1174E263124F', 'CC988C32-A17A-5EF8-B4A8-5260295881F0', N'Liczba', N'Liczba', 2, 2, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('45422ADE-914F-4A33-8D04-B22182454395', 'CC988C32-A17A-5EF8-B4A8-5260295881F0', N'Tekst', N'Tekst', 3, 4, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('84EB00E4-D6A4-4EBF-BB37-BFA3C9D22643', 'CC988C32-A17A-5EF8-B4A8-5260295881F0', N'Tak/nie', N'Tak/nie', 4, 8, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('8635A3D4-CD44-4F53-A1BA-81765D271248', 'CC988C32-A17A-5EF8-B4A8-5260295881F0', N'Data', N'Data', 5, 16, 0, 0, '20000101')
-- Attachment detail templates of full-detail resolutions and financial plans: the attachments whose positions the flat attachment screen
-- edits, with the columns their classes read (dział, rozdział, paragraf, task or source, amount; Przychody and Rozchody: paragraf, source, amount);
-- the task is offered, not chosen, in Dochody, Wydatki, WydatkiUnijne and the commissioned tasks' plans
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('5DD47982-560F-4006-A80F-2F073F04A837', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', 'D16594F3-BC4C-49B2-885B-20705EF9553F', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('9B1E5C3A-7D24-4F6B-A8E1-2C4D6F8A0B13', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '7997E69D-09F6-49DE-BDDE-AE1890B482AC', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('F51196FC-8481-4477-A7BD-B9A104038ADC', 1, '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6', 'D16594F3-BC4C-49B2-885B-20705EF9553F', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('F478937E-1A30-44DD-804D-C6267AC8791B', 1, '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6', '7997E69D-09F6-49DE-BDDE-AE1890B482AC', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('87BF0088-A51C-4ED5-B376-2BC4644B9046', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '885BB4FA-EA07-4847-A48C-81C92001961E', 2116, 2116, 2116, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('98A26271-E036-441A-A41A-7C7E12319029', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '25EAC835-146A-4C47-A784-9FD897A227CD', 2116, 2116, 2116, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('354E3D24-39C4-41C5-8F7B-8E503E3E358D', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '7D0CA770-FF11-45CE-BAA3-6E4EDF7CE5ED', 2119, 2119, 2119, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('98F6C90B-41F2-4E8B-8D73-16DD1F78FA2C', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', 'C56C51B9-1222-4B38-AA93-054926E2974C', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('6669608F-7F80-42DD-96B3-6DD8DE8D3F56', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '704D1769-1943-4A9B-A9C7-6BFD546D5690', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('6DF103D9-F322-401C-B622-EB1792EC370B', 1, 'E43110E2-F42F-54DA-8DD3-2DE221DEB7FC', '9FA07864-4F24-4A12-9D02-CE313406CED5', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('A3C5C49F-B3F5-4429-BA6C-BA88B472ECBE', 1, '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6', '704D1769-1943-4A9B-A9C7-6BFD546D5690', 2119, 2055, 2055, 0)
INSERT INTO [dbo].[uch_SzczegolowoscZalacznikowWzor] (zw_ID, zw_UchwalyPelnaSzczegolowosc, zw_Nadkategoria_slo_ID, zw_Zalacznik_slo_ID, zw_DostepneKolumny, zw_DomyslneKolumny, zw_WymaganeKolumny, zw_DopuszczalneKolumny) VALUES ('C9CE87B2-DCDF-4F91-8A0F-AF31035EE8DD', 1, '8E5DB0C4-64D5-5C89-BC27-AB06A76235A6', '9FA07864-4F24-4A12-9D02-CE313406CED5', 2119, 2055, 2055, 0)
-- The grant dispenser's reports (Rb-ZN, Rb-50) on their report screen
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('38BF161A-A976-4562-9A43-3A6DD9CB2ADF', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Sprawozdania.SprawozdanieDysponent', N'Model.Sprawozdania.SprawozdanieDysponent', 103, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('4B3D137B-ACA3-480E-B287-2AEE2D523CE8', '38BF161A-A976-4562-9A43-3A6DD9CB2ADF', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Sprawozdania.AbstractContents.AbstractSprawozdanieDysponentContent', N'SprawozdanieDysponent', 0, '20000101', NULL)
GO

-- Data of the Analiza variants and leftovers
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('1AD8562B-8E43-4551-A731-63AD9C075DBF', 'B6BAB2D0-74A5-5651-8AEB-2E28FF1A1FC1', N'Podstawowy', N'Podstawowy', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('EBF8E08D-DA96-47F7-BA39-EE92669C8BBC', 'ED88F904-395F-5368-9A00-9A5BC610A01C', N'Ogólna', N'Ogólna', 1, 1, 0, 0, '20000101')
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('75D60E2A-1B37-432B-8DCC-AC2940B9E364', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaSzablonowImportuDanychKontrolnych', N'Model.Administracja.ListaSzablonowImportuDanychKontrolnych', 100, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('C3F68E52-43B7-4DF8-8237-3C66C99622FB', '75D60E2A-1B37-432B-8DCC-AC2940B9E364', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaSzablonowImportuDanychKontrolnychContent', N'ListaSzablonowImportuDanychKontrolnych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('01A39D16-B8FB-4907-9CCC-C559F146EF36', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Administracja.ListaRegulKontrolnych', N'Model.Administracja.ListaRegulKontrolnych', 101, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('5584B423-4145-448C-9355-29BAA595443C', '01A39D16-B8FB-4907-9CCC-C559F146EF36', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Administracja.ListaRegulKontrolnychContent', N'ListaRegulKontrolnych', 0, '20000101', NULL)
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('D4A6B65D-B401-4455-877D-EEE408709538', 'C9CA0488-E64A-5B15-BC03-0FEE0F299340', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.UchwalyWPF.WPFContent', N'WPF', 0, '20000102', NULL)
INSERT INTO [dbo].[ad_Slownik] (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_Kolejnosc, slo_WartoscBitowa, slo_Atrybut, slo_Atrybut2, slo_DataOd) VALUES ('7EF4F838-35DF-44D6-A5D9-D083A001BD73', '76A1C82D-FF5F-527F-985D-0DCD4547D563', N'Model.Common.Logger', N'Model.Common.Logger', 103, 0, 0, 0, '20000101')
INSERT INTO [dbo].[ad_WidokObiektu] (wo_ID, wo_Obiekt_slo_ID, wo_Czynnosc_slo_ID, wo_NazwaKlasyWidoku, wo_NazwaWidoku, wo_Kolejnosc, wo_DataOd, wo_DataDo) VALUES ('3586AC54-F8ED-4E65-82FC-9903C31F8275', '7EF4F838-35DF-44D6-A5D9-D083A001BD73', '72370E8A-997E-5C31-A089-22CBB2C7A36D', N'Widok.Common.LoggerContent', N'Logger', 0, '20000101', NULL)
GO

-- The report tool's report that the program runs by its id: the SP-1's PDF signed with its XAdES signatures
-- (Sprawozdanie.AddSignature, report d5c51e2e-...), the rows of its parts as a table (Dokument2) on the report's ID
INSERT INTO [dbo].[rt_report_group] (rg_ID, rg_Name, rg_parent_rg_ID) VALUES ('8F0C2A47-5B1E-4D3A-9C62-3E71A4B9D015', N'Sprawozdania', NULL)
INSERT INTO [dbo].[rt_presentation] (prs_ID, prs_data) VALUES ('2C7E9B10-6A43-4F85-B1D2-95E0C3A7F648', 0x3C446F63756D656E74204E616D653D2253502D3122205469746C653D2253707261776F7A64616E69652053502D31223E3C50616765204E616D653D22506167653122204F7269656E746174696F6E3D22506F72747261697422202F3E3C2F446F63756D656E743E)
INSERT INTO [dbo].[rt_report] (rp_ID, rp_owner_ID, rp_state, rp_servicetype, rp_name, rp_grup_rg_ID, rp_hidden) VALUES ('D5C51E2E-4093-410F-8359-D4AA4AC73452', NULL, 2, 2, N'SP-1', '8F0C2A47-5B1E-4D3A-9C62-3E71A4B9D015', 0)
INSERT INTO [dbo].[rt_report_version] (rv_ID, rv_datasource, rv_presentation_type, rv_presentation_prs_ID, rv_filter, rv_version, rv_report_rp_ID, rv_engine_ver, rv_create_date, rv_owner, rv_version_stamp) VALUES ('6B1D4E82-0F37-4C9A-A5E3-7D28B6C0914F', NULL, 9, '2C7E9B10-6A43-4F85-B1D2-95E0C3A7F648', N'<?xml version="1.0" encoding="utf-8"?><form Width="400"><datasources Name="Tabela" Sql="SELECT c.slo_Nazwa AS Czesc, w.sw_Symbol AS Symbol, w.sw_Opis AS Opis, t.P, t.S, t.Z FROM (SELECT sp1na_sw_ID AS sw_ID, sp1na_P AS P, sp1na_S AS S, sp1na_Z AS Z FROM sb_SP1na WHERE sp1na_spr_ID IN (SELECT CAST(wartosc AS uniqueidentifier) FROM [#ID]) UNION ALL SELECT sp1ra_sw_ID, sp1ra_P, sp1ra_S, sp1ra_Z FROM sb_SP1ra WHERE sp1ra_spr_ID IN (SELECT CAST(wartosc AS uniqueidentifier) FROM [#ID]) UNION ALL SELECT sp1la_sw_ID, sp1la_P, sp1la_S, sp1la_Z FROM sb_SP1la WHERE sp1la_spr_ID IN (SELECT CAST(wartosc AS uniqueidentifier) FROM [#ID])) t INNER JOIN ad_SprawozdanieWiersz w ON w.sw_ID = t.sw_ID INNER JOIN ad_Slownik c ON c.slo_ID = w.sw_CzescSprawozdania_slo_ID ORDER BY c.slo_Kolejnosc, w.sw_Kolejnosc" /><group Text="Sprawozdanie" Columns="1" Rows="1" Visible="true" Expanded="true" ControlTitleWidth="100" IsMultiple="Nie" MultipleGroupName="Element" MinMultiple="1" MaxMultiple="5" MultipleColumnName="row"><textbox UseDefaultValue="false" Title="ID sprawozdania" ControlActive="Tak" Autocomplete="Nie" DefaultControlWidth="Tak" ControlWidth="100" Column="0" Row="1" ColumnSpan="1" RowSpan="1" FilterName="ID" ConnectedControlEnablementQueryString="" FilterSql="SELECT CAST(@value AS nvarchar(255)) AS wartosc" AutoComplete="false" MultiLine="false" /></group></form>', N'1.0', 'D5C51E2E-4093-410F-8359-D4AA4AC73452', N'1.0', '20000101', NULL, '6B1D4E82-0F37-4C9A-A5E3-7D28B6C0914F')
GO
