-- Test rows: two groups, a feature on products 1 and 3 and one on none, two warehouses, products
-- of each kind, sales documents of several types, statuses, warehouses and dates, and documents
-- that the default filters leave out (status 2, purchase type 1).
INSERT INTO adr__Ewid VALUES (1, 8, 1, '123-456-78-90');
INSERT INTO nz__Finanse VALUES (1, '2026-10-01 12:30:00');
INSERT INTO sl_GrupaTw VALUES (1, 'Napoje'), (2, 'Prezenty');
INSERT INTO sl_CechaTw VALUES (1, 'Promocja'), (2, 'Nowość');
INSERT INTO sl_Magazyn VALUES (1, 'MAG', 'Magazyn główny'), (2, 'SKL', 'Sklep');
INSERT INTO tw__Towar VALUES
    (1, 1, 'WODA-1', 'Woda mineralna', 'Butelka 1,5 l', 1, 'szt'),
    (2, 1, 'SOK-2', 'Sok jabłkowy', 'Karton 1 l', 1, 'szt'),
    (3, 1, 'CZEK-3', 'Czekolada l''Orange', 'Tabliczka', NULL, 'szt'),
    (4, 2, 'TRANS', 'Transport', '', NULL, 'usł'),
    (5, 4, 'SKRZ', 'Skrzynka zwrotna', '', NULL, 'szt'),
    (6, 8, 'ZEST-6', 'Zestaw prezentowy', 'Kosz', 2, 'kpl');
INSERT INTO tw_CechaTw VALUES (1, 1, 1), (2, 3, 1);
INSERT INTO tw_Stan VALUES (1, 1, 100), (1, 2, 20), (2, 1, 50), (3, 2, 7), (6, 1, 3);
INSERT INTO dok__Dokument VALUES
    (1, 2, 0, 1, 1, '2026-11-02'),
    (2, 21, 0, 0, 2, '2026-11-15'),
    (3, 2, 1, 3, 1, '2026-11-30'),
    (4, 2, 0, 2, 1, '2026-11-10'),
    (5, 1, 0, 1, 1, '2026-11-10'),
    (6, 14, 0, 1, 2, '2026-12-01');
INSERT INTO dok_Pozycja VALUES
    (1, 1, 1, 10, 100, 123, 60),
    (2, 1, 2, 5, 50, 61.5, 40),
    (3, 2, 1, 2, 20, 24.6, 12),
    (4, 2, 3, 4, 40, 49.2, 30),
    (5, 3, NULL, 1, 200, 246, 0),
    (6, 3, 4, 1, 80, 98.4, 0),
    (7, 4, 1, 100, 1000, 1230, 600),
    (8, 5, 2, 100, 1000, 1230, 600),
    (9, 6, 5, 3, 15, 18.45, 15),
    (10, 6, 6, 1, 90, 110.7, 70);
