using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Tests.Framework.Common
{
    /// <summary>
    ///     Константы для автотестов.
    /// </summary>
    public static class TestConstants
    {
        #region Коды и названия полномочий

        /// <summary>
        ///     Код полномочия «F_OMO»: Открывать несколько заказов на один стол.
        /// </summary>
        public const string FOmoCode = "F_OMO";

        /// <summary>
        ///     Название полномочия «F_OMO»: Открывать несколько заказов на один стол.
        /// </summary>
        public const string FOmoName = "Открывать несколько заказов на один стол";

        /// <summary>
        ///     Код полномочия «F_CCB»: Авторизовывать опасные операции, связанные с отменой пречека.
        /// </summary>
        public const string FCcbCode = "F_CCB";

        /// <summary>
        ///     Название полномочия «F_CCB»: Авторизовывать опасные операции, связанные с отменой пречека.
        /// </summary>
        public const string FCcbName = "Авторизовывать опасные операции, связанные с отменой пречека";

        /// <summary>
        ///     Код полномочия «F_CPOTB»: Распечатывать пречек на заказы других официантов.
        /// </summary>
        public const string FCpotbCode = "F_CPOTB";

        /// <summary>
        ///     Название полномочия «F_CPOTB»: Распечатывать пречек на заказы других официантов.
        /// </summary>
        public const string FCpotbName = "Распечатывать пречек на заказы других официантов";

        #endregion

        #region Объекты - UniAttributes

        #region Сотрудники

        /// <summary>
        ///     ПИН-код администратора.
        /// </summary>
        public const string AdminPin = "777";

        /// <summary>
        ///     Имя администратора.
        /// </summary>
        public const string AdminName = "7 Админ";

        /// <summary>
        ///     Идентификатор администратора.
        /// </summary>
        public static readonly Guid AdminId = new Guid("5cbc877b-f382-4a07-8913-099a62e35faf");

        /// <summary>
        /// Identifier of a prepared employee record used together with the three identifiers below
        /// it. The hex digits are in upper case, but Guid parsing ignores case, so it equals the
        /// same value written in lower case.
        /// </summary>
        public static readonly Guid WithoutNameId = new Guid("924BE5EC-B4FB-4BED-98C3-E3D2B191C3E6");

        /// <summary>
        /// Identifier of a second prepared employee record from the same set as the one above.
        /// Tests should find it by this exact value, so the prepared database must keep it
        /// unchanged.
        /// </summary>
        public static readonly Guid WithoutSurnameId = new Guid("49407E79-DB41-49BA-8C34-2130EE1ACF5D");

        /// <summary>
        /// Identifier of a third prepared employee record from the same set. It is static readonly,
        /// not const, because a Guid cannot be a compile-time constant.
        /// </summary>
        public static readonly Guid WithoutPatronymicId = new Guid("7EB29F5E-372E-4C47-BA3A-DBCE95448A8D");

        /// <summary>
        /// Identifier of a fourth prepared employee record from the same set. The four identifiers
        /// are distinct, so a test can tell the records apart by identifier alone.
        /// </summary>
        public static readonly Guid WithFioId = new Guid("7FD29899-E843-4246-8289-7232613AC844");

        /// <summary>
        ///     ПИН-код официанта.
        /// </summary>
        public const string WaiterPin = "111";

        /// <summary>
        ///     Имя официанта.
        /// </summary>
        public const string WaiterName = "1 Официант";

        /// <summary>
        ///     Идентификатор официанта.
        /// </summary>
        public static readonly Guid WaiterId = new Guid("d1629df5-45ce-4499-bbec-52ba4627aa6c");

        /// <summary>
        ///     ПИН-код официанта 20.
        /// </summary>
        public const string Waiter20Pin = "7979";

        /// <summary>
        ///     Имя официанта 20.
        /// </summary>
        public const string Waiter20Name = "20 Официант D_CAD+D_MD+D_CD";

        /// <summary>
        ///     ПИН-код официанта 21.
        /// </summary>
        public const string Waiter21Pin = "9529";

        /// <summary>
        ///     Имя официанта 21.
        /// </summary>
        public const string Waiter21Name = "21 Официант c D_СD";

        /// <summary>
        ///     ПИН-код менеджера 3.
        /// </summary>
        public const string Manager3Pin = "555";

        /// <summary>
        ///     ПИН-код менеджера.
        /// </summary>
        public const string ManagerPin = "444";

        /// <summary>
        ///     Пин-код дополнительного менеджера.
        /// </summary>
        public const string Manager2Pin = "333";

        /// <summary>
        ///     Пользователь для тестирования централизованной доставки.
        /// </summary>
        public const string UserForCentralizedDeliveryPin = "12344321";

        /// <summary>
        ///     ПИН-код сотрудника F_FISC_BP.
        /// </summary>
        public const string FiscBpPin = "0821";

        /// <summary>
        ///     Имя сотрудника F_FISC_BP.
        /// </summary>
        public const string FiscBpName = "Сотрудник F_FISC_BP";

        /// <summary>
        ///     ПИН-код сотрудника F_CASH.
        /// </summary>
        public const string CashPin = "5698";

        /// <summary>
        ///     Имя сотрудника F_CASH.
        /// </summary>
        public const string CashName = "Сотрудник F_CASH";

        /// <summary>
        ///     Идентификатор сотрудника F_CASH.
        /// </summary>
        public static readonly Guid CashId = new Guid("05bd425b-06f2-471e-af0d-775eeac23a75");

        #endregion

        #region Поставщики

        /// <summary>
        ///     Идентификатор первого поставщика.
        /// </summary>
        public static readonly Guid FirstSupplierId = new Guid("E1A16DC5-59FB-4B13-9F87-374A2582E1C5");

        /// <summary>
        ///     Имя первого поставщика.
        /// </summary>
        public const string FirstSupplierName = "Поставщик1";

        /// <summary>
        ///     Идентификатор второго поставщика.
        /// </summary>
        public static readonly Guid SecondSupplierId = new Guid("59326AA8-EB57-480F-A1A0-16B711416966");

        #endregion

        #region Гости

        /// <summary>
        ///     Имя «Vip гость».
        /// </summary>
        public const string VipGuestName = "Vip гость";

        /// <summary>
        ///     Идентификатор «Vip гость».
        /// </summary>
        public static readonly Guid VipGuestId = new Guid("C2AE1267-288B-4E16-8D7B-C8C3EEA4DD92");

        #endregion

        #region Зоны

        /// <summary>
        ///     Зона «Зал».
        /// </summary>
        public const string HallSection = "Зал";

        /// <summary>
        ///     Зона «Балкон».
        /// </summary>
        public const string BalconySection = "Балкон";

        /// <summary>
        ///     Зона «Бар».
        /// </summary>
        public const string BarSection = "Бар";

        /// <summary>
        ///     Зона «Веранда».
        /// </summary>
        public const string VerandahSection = "Веранда";

        /// <summary>
        ///     Зона «KDS 1 Автопереход».
        /// </summary>
        public const string Kds1AutoTransitionSection = "KDS 1 Автопереход";

        /// <summary>
        ///     Зона «KDS 2 Автопереход».
        /// </summary>
        public const string Kds2AutoTransitionSection = "KDS 2 Автопереход";

        /// <summary>
        ///     Зона «KDS 3 Автопереход».
        /// </summary>
        public const string Kds3AutoTransitionSection = "KDS 3 Автопереход";

        /// <summary>
        ///     Зона «KDS 4».
        /// </summary>
        public const string Kds4Section = "KDS 4";

        /// <summary>
        ///     Зона «Pizza».
        /// </summary>
        public const string PizzaSection = "Pizza";

        /// <summary>
        ///     Зона «Автодобавление».
        /// </summary>
        public const string AutoAdditionSection = "Автодобавление";

        /// <summary>
        ///     Зона «Банкетный зал».
        /// </summary>
        public const string BanquetHallSection = "Банкетный зал";

        /// <summary>
        ///     Зона «Кухня»
        /// </summary>
        public const string KitchenSection = "Кухня";

        /// <summary>
        ///     Зона «Пекарня»
        /// </summary>
        public const string BakerySection = "Пекарня";

        /// <summary>
        ///     Коллекция: ключ - строка; значение - массив возможных значений на кухонном дисплее
        /// </summary>
        public static readonly Dictionary<string, string[]> SectionKitchenDisplayTexts =
            new Dictionary<string, string[]>
            {
                {
                    BalconySection,
                    new[]
                    {
                        "Подано"
                    }
                },
                {
                    BarSection,
                    new[]
                    {
                        "In progress-1",
                        "Ready",
                        "Served",
                        "Time to cook"
                    }
                },
                {
                    BakerySection,
                    new[]
                    {
                        "Готовится начинка",
                        "Готовится тесто",
                        "Подано",
                        "Пора готовить",
                        "Приготовлено",
                        "Расстаивание",
                        "Выпекания"
                    }
                }
            };

        /// <summary>
        ///     Секции с быстрым меню.
        /// </summary>
        public static readonly string[] QuickMenuSections =
        {
            BalconySection,
            BarSection,
            BakerySection,
            HallSection,
            KitchenSection,
            VerandahSection,
            PizzaSection,
            BanquetHallSection
        };

        /// <summary>
        ///     Коллекция: ключ - кортеж (имя секции, день недели); значение - кол-во станций быстрого меню в указанный день недели в указанной секции
        /// </summary>
        public static readonly Dictionary<(string section, DayOfWeek dayOfWeek), int> QuickMenuExpectedPresence =
            new Dictionary<(string section, DayOfWeek dayOfWeek), int>
            {
                {(BarSection, DayOfWeek.Monday), 4},
                {(BarSection, DayOfWeek.Friday), 3},
                {(HallSection, DayOfWeek.Tuesday), 2},
                {(KitchenSection, DayOfWeek.Monday), 1},
                {(KitchenSection, DayOfWeek.Tuesday), 1},
                {(KitchenSection, DayOfWeek.Wednesday), 1},
                {(KitchenSection, DayOfWeek.Thursday), 1},
                {(KitchenSection, DayOfWeek.Friday), 1},
                {(KitchenSection, DayOfWeek.Saturday), 1},
                {(KitchenSection, DayOfWeek.Sunday), 1}
            };

        #endregion

        #region Товары

        /// <summary>
        ///     Идентификатор колбасной нарезки.
        /// </summary>
        public static readonly Guid SausageId = new Guid("1F1730E8-A2C9-4E3E-B239-E38B28B1D0A5");

        /// <summary>
        ///     Название колбасной нарезки.
        /// </summary>
        public const string SausageName = "Товар Колбаса";

        /// <summary>
        ///     Цена колбасной нарезки.
        /// </summary>
        public static readonly decimal SausagePrice = 100;

        /// <summary>
        ///     Ставка НДС у колбасной нарезки.
        /// </summary>
        public static decimal? SausageTaxPercent;

        /// <summary>
        ///     Код категории ПРИЗНАКА ПРЕДМЕТА РАСЧЕТА у колбасной нарезки.
        /// </summary>
        public const string SausageItemCategoryCode = "1";

        /// <summary>
        ///     Идентификатор товара с НДС 10%.
        /// </summary>
        public static readonly Guid Nds10ProductId = new Guid("46B256EF-DAE6-4D71-BD94-D849FC506781");

        /// <summary>
        ///     Ставка НДС у товара с НДС 10%.
        /// </summary>
        public static decimal? Nds10ProductTaxPercent = 10;

        /// <summary>
        ///     Идентификатор товара с НДС 20%.
        /// </summary>
        public static readonly Guid Nds20ProductId = new Guid("E4143694-E0C6-4F81-86C8-6F65FF5B1670");

        /// <summary>
        ///     Ставка НДС у товара с НДС 20%.
        /// </summary>
        public static decimal? Nds20ProductTaxPercent = 20;

        /// <summary>
        ///     Идентификатор бутерброда без ограничения на складе.
        /// </summary>
        public static readonly Guid SandwichId = new Guid("57CDBCE4-BEF0-4D4B-8741-5C152D321DB7");

        /// <summary>
        ///     Идентификатор багета (блюда).
        /// </summary>
        public static readonly Guid BaguetteId = new Guid("A8A4ECB2-E92D-4309-B67C-A3E04D08C630");

        /// <summary>
        ///     Название багета (блюда).
        /// </summary>
        public const string BaguetteName = "Блюдо Багет";

        /// <summary>
        ///     Цена багета (блюда).
        /// </summary>
        public static readonly decimal BaguettePrice = 80;

        /// <summary>
        ///     Идентификатор маркированного товара «Парламент».
        /// </summary>
        public static readonly Guid ParlamentId = new Guid("334afa99-d44a-498c-8432-c0e484ae3be3");

        /// <summary>
        ///     Код маркировки маркированного товара «Парламент».
        /// </summary>
        public static readonly string ParlamentMarkingCode = "0104606038069222215)qZek939ZUs";

        /// <summary>
        ///     Идентификатор товара «Сахар» с ШК.
        /// </summary>
        public static readonly Guid SugarId = new Guid("6667aea7-88b9-4db6-a859-e40d221a8ccb");

        /// <summary>
        ///     Название товара «Сахар» с ШК.
        /// </summary>
        public const string SugarName = "Сахар";

        /// <summary>
        ///     ШК товара «Сахар».
        /// </summary>
        public static readonly string SugarBarcode = "2100052000015";

        /// <summary>
        ///     Идентификатор гамбургера.
        /// </summary>
        public static readonly Guid HamburgerId = new Guid("EE6E0678-F316-4D68-AF84-9278F20D696B");

        /// <summary>
        ///     Идентификатор кекса с ограничением 34 шт на складе.
        /// </summary>
        public static readonly Guid CupcakeId = new Guid("fb01df97-5504-4cbe-ba15-d6fc23073eeb");

        /// <summary>
        ///     Идентификатор бургера.
        /// </summary>
        public static readonly Guid CheeseburgerId = new Guid("594AFAA1-56C6-4AC6-8C56-35D26666CAB6");

        /// <summary>
        ///     Идентификатор картофельного пюре.
        /// </summary>
        public static readonly Guid MashedPotatoesId = new Guid("9C01C5F0-3A7A-4172-B576-E26F8C13AA86");

        /// <summary>
        ///     Цена картофельного пюре.
        /// </summary>
        public static readonly decimal MashedPotatoesPrice = 50;

        /// <summary>
        ///     Идентификатор пиццы «Маргарита».
        /// </summary>
        public static readonly Guid PizzaMargheritaId = new Guid("88270A97-950B-4996-9916-2413864803B1");

        /// <summary>
        ///     Идентификатор вегетарианской пиццы.
        /// </summary>
        public static readonly Guid VegetarianPizzaId = new Guid("DCDAAF54-8A3E-4B8A-A984-87555D26D715");

        /// <summary>
        ///     Цена вегетарианской пиццы в размере «Маленькая».
        /// </summary>
        public static readonly decimal VegetarianPizzaSmallPrice = 230;

        /// <summary>
        ///     Цена вегетарианской пиццы в размере «Средняя».
        /// </summary>
        public static readonly decimal VegetarianPizzaMiddlePrice = 240;

        /// <summary>
        ///     Цена вегетарианской пиццы в размере «Большая».
        /// </summary>
        public static readonly decimal VegetarianPizzaLargePrice = 250;

        /// <summary>
        ///     Ставка НДС у Вегетарианской пиццы.
        /// </summary>
        public static decimal? VegetarianPizzaTaxPercent;

        /// <summary>
        ///     Идентификатор товара при продаже которого показывается флаер.
        /// </summary>
        public static readonly Guid FlyerDishId = new Guid("2CA14091-DBD7-4D3B-825E-5F66A9F29F03");

        /// <summary>
        ///     Идентификатор модификатора «Майонез».
        /// </summary>
        public static readonly Guid MayonnaiseId = new Guid("04B9FB02-5758-4FA8-8EB9-2DBF12B60184");

        /// <summary>
        ///     Название модификатора «Майонез».
        /// </summary>
        public const string MayonnaiseName = "Мод. Майонез";

        /// <summary>
        ///     Цена модификатора «Майонез».
        /// </summary>
        public static readonly decimal MayonnaisePrice = 10;

        /// <summary>
        ///     Идентификатор модификатора «Кетчуп».
        /// </summary>
        public static readonly Guid KetchupId = new Guid("6525AB17-C46D-442F-B027-7C02FD540FAC");

        /// <summary>
        ///     Идентификатор товара контейнер.
        /// </summary>
        public static readonly Guid ContainerId = new Guid("31193748-1A2A-4E16-B865-EB0E9E297679");

        /// <summary>
        ///     Цена контейнера.
        /// </summary>
        public static readonly decimal ContainerPrice = 15;

        /// <summary>
        ///     Название контейнера.
        /// </summary>
        public const string ContainerName = "Контейнер";

        /// <summary>
        ///     Идентификатор товара пакет.
        /// </summary>
        public static readonly Guid PackageId = new Guid("850353EF-677D-4CF1-BC77-A9207241AA63");

        /// <summary>
        ///     Цена пакета.
        /// </summary>
        public static readonly decimal PackagePrice = 15;

        /// <summary>
        ///     Название пакета.
        /// </summary>
        public const string PackageName = "Пакет";

        /// <summary>
        ///     Идентификатор товара бумажная салфетка.
        /// </summary>
        public static readonly Guid PaperNapkinId = new Guid("FA08A989-9C5A-4B37-BF72-316C8DBE5604");

        /// <summary>
        ///     Цена бумажной салфетки.
        /// </summary>
        public static readonly decimal PaperNapkinPrice = 3;

        /// <summary>
        ///     Название бумажной салфетки.
        /// </summary>
        public const string PaperNapkinName = "Бумажная салфетка";

        /// <summary>
        ///     Идентификатор модификатора «модификатор из бара».
        /// </summary>
        public static readonly Guid ModifierFromBarSectionId = new Guid("6FF96086-D307-4163-B043-5B1625BF4D33");

        /// <summary>
        ///     Название модификатора «модификатор из бара».
        /// </summary>
        public const string ModifierFromBarSectionName = "модификатор из бара";

        /// <summary>
        ///     Цена модификатора «модификатор из бара».
        /// </summary>
        public static readonly decimal ModifierFromBarSectionPrice = 20;

        /// <summary>
        ///     Ставка НДС у модификатора «модификатор из бара».
        /// </summary>
        public static readonly decimal? ModifierFromBarSectionTaxPercent;

        /// <summary>
        ///     Название модификатора «модификатор из кухни».
        /// </summary>
        public const string ModifierFromKitchenSectionName = "модификатор из кухни";

        /// <summary>
        ///     Цена модификатора «модификатор из кухни».
        /// </summary>
        public static readonly decimal ModifierFromKitchenSectionPrice = 30;

        /// <summary>
        ///     Идентификатор модификатора «модификатор из пекарни».
        /// </summary>
        public static readonly Guid ModifierFromBakerySectionId = new Guid("0A252FB6-1495-49FF-8125-9814FB3B0EBA");

        /// <summary>
        ///     Название модификатора «модификатор из пекарни».
        /// </summary>
        public const string ModifierFromBakerySectionName = "модификатор из пекарни";

        /// <summary>
        ///     Идентификатор модификатора с НДС(10%).
        /// </summary>
        public static readonly Guid ModifierWithNdsId = new Guid("543CF2E1-CB83-4559-8E96-6A9F7B22CCCE");

        /// <summary>
        ///     Ставка НДС у модификатора с НДС(10%).
        /// </summary>
        public static readonly decimal? ModifierWithNdsTaxPercent = Nds10ProductTaxPercent;

        /// <summary>
        ///     Идентификатор услуги «Бильярд».
        /// </summary>
        public static readonly Guid BilliardsId = new Guid("27CABABA-4B6E-4AB8-9200-A620E4620955");

        /// <summary>
        ///     Цена услуги «Бильярд».
        /// </summary>
        public static readonly decimal BilliardsPrice = 1000;

        /// <summary>
        ///     Идентификатор повременной услуги.
        /// </summary>
        public static readonly Guid TimePayServiceId = new Guid("97CDAF62-7D1F-46D4-BAA2-51C173973133");

        /// <summary>
        ///     Название повременной услуги.
        /// </summary>
        public const string TimePayServiceName = "Повременная услуга";

        /// <summary>
        ///     Ставка НДС у повременной услуги.
        /// </summary>
        public static decimal? TimePayServiceTaxPercent = 20;

        /// <summary>
        ///     Код категории ПРИЗНАКА ПРЕДМЕТА РАСЧЕТА у повременной услуги.
        /// </summary>
        public const string TimePayItemCategoryCode = "4";

        /// <summary>
        ///     Идентификатор повременной услуги с автопечатью.
        /// </summary>
        public static readonly Guid TimePayServiceWithAutoprintId = new Guid("2DAF82A2-AB86-4899-BE30-2D4EE71D2C48");

        /// <summary>
        ///     Ставка НДС у повременной услуги с автопечатью.
        /// </summary>
        public static decimal? TimePayServiceWithAutoprintTaxPercent;

        /// <summary>
        ///     Идентификатор блюда не для продажи.
        /// </summary>
        public static readonly Guid DishIsNotOnSaleId = new Guid("8B1220C7-E3D9-423A-8111-13366D8B1834");

        /// <summary>
        ///     Идентификатор блюда с автопечатью.
        /// </summary>
        public static readonly Guid AutoPrintedDishId = new Guid("8FA6B0D6-ABD4-4CEE-92E9-309AD9A5AC27");

        /// <summary>
        ///     Идентификатор отмеченного на удаление блюда.
        /// </summary>
        public static readonly Guid DeletedDishId = new Guid("B6972E34-5074-41B8-9A99-1E508AD0E940");

        /// <summary>
        ///     Идентификатор блюда с ценой «На всех».
        /// </summary>
        public static readonly Guid OpenPriceDishId = new Guid("74d2a105-95c6-478c-b26f-a5f6c174576b");

        /// <summary>
        ///     Цена по умолчанию для блюда с ценой «На всех» (пирожок).
        /// </summary>
        public static readonly decimal OpenPriceDishDefaultPrice = 0;

        /// <summary>
        ///     Идентификатор блюда с ценой «На всех» (для теста с закупкой).
        /// </summary>
        public static readonly Guid OpenPriceBottleForPuschaseId = new Guid("c226fd08-c480-4891-8fae-76497b04c8a8");

        /// <summary>
        ///     Цена по умолчанию для блюда с ценой «На всех» (для теста с закупкой).
        /// </summary>
        public static readonly decimal OpenPriceDishForPurchaseDefaultPrice = 0;

        /// <summary>
        ///     Идентификатор услуги «Нормо-час».
        /// </summary>
        public static readonly Guid RateId = new Guid("A7CB2B69-473F-411A-91D0-08EC94D7E9C5");

        /// <summary>
        ///     Мясная пицца.
        /// </summary>
        public static readonly Guid MeatPizzaId = new Guid("9A332764-D27D-45F7-90D6-D9EC6C34F4A2");

        /// <summary>
        ///     Ставка НДС у Мясной пиццы.
        /// </summary>
        public static decimal? MeatPizzaTaxPercent = 10;

        /// <summary>
        ///     Идентификатор Кофе.
        /// </summary>
        public static readonly Guid CoffeeId = new Guid("5DCCD9DC-9FDD-44E7-9101-5483D6FF3AF5");

        /// <summary>
        ///     Название Кофе.
        /// </summary>
        public const string CoffeeName = "Кофе";

        /// <summary>
        ///     Идентификатор Латте.
        /// </summary>
        public static readonly Guid LatteId = new Guid("4132c3d2-bc28-4d26-9af8-ba0df5f7d63f");

        /// <summary>
        ///     Название Латте.
        /// </summary>
        public const string LatteName = "Латте";

        /// <summary>
        ///     Идентификатор Пирожка.
        /// </summary>
        public static readonly Guid PieId = new Guid("f5624c5b-9391-4b6c-bb85-46be35033171");

        /// <summary>
        ///     Название Пирожка.
        /// </summary>
        public const string PieName = "Пирожок";

        /// <summary>
        ///     Идентификатор Десерта из пекарни.
        /// </summary>
        public static readonly Guid DessertFromBakeryId = new Guid("2FC169EC-0FB7-40CE-A9DE-9E4E0155C47D");

        /// <summary>
        ///     Название Десерта из пекарни.
        /// </summary>
        public const string DessertFromBakeryName = "Десерт из пекарни";

        /// <summary>
        ///     Идентификатор модификатора «Тонкое»
        /// </summary>
        public static readonly Guid ThinPastryId = new Guid("50A06A41-8723-451D-A7FE-C22AC894266B");

        /// <summary>
        ///     Название модификатора «Тонкое»
        /// </summary>
        public const string ThinPastryName = "Тонкое";

        /// <summary>
        ///     Количество модификатора «Тонкое» по умолчанию
        /// </summary>
        public const int ThinPastryDefaultAmount = 1;

        /// <summary>
        ///     Идентификатор модификатора «Стандартный сыр»
        /// </summary>
        public static readonly Guid StandardCheeseId = new Guid("91114594-E238-410B-98C3-D39EF752A48B");

        /// <summary>
        ///     Название модификатора «Стандартный сыр»
        /// </summary>
        public const string StandardCheeseName = "Стандартный сыр";

        /// <summary>
        ///     Название модификатора «Двойной сыр»
        /// </summary>
        public const string DoubleCheeseName = "Двойной сыр";

        /// <summary>
        ///     Количество модификатора «Двойной сыр» по умолчанию
        /// </summary>
        public const int DoubleCheeseDefaultAmount = 1;

        /// <summary>
        ///     Идентификатор модификатора «Сервелат».
        /// </summary>
        public static readonly Guid CervelatId = new Guid("30396F4B-87E7-4096-93EA-FCDFEBBB2B46");

        /// <summary>
        ///     Название модификатора «Сервелат».
        /// </summary>
        public const string CervelatName = "Сервелат";

        /// <summary>
        ///     Название модификатора «Лук».
        /// </summary>
        public const string OnionName = "Лук";

        /// <summary>
        ///     Количество модификатора «Лук» по умолчанию
        /// </summary>
        public const int OnionDefaultAmount = 1;

        /// <summary>
        ///     Название модификатора «Маслины».
        /// </summary>
        public const string OlivesName = "Маслины";

        /// <summary>
        ///     Количество модификатора «Маслины» по умолчанию
        /// </summary>
        public const int OlivesDefaultAmount = 1;

        /// <summary>
        ///     Название модификатора «Перец болгарский».
        /// </summary>
        public const string PepperName = "Перец болгарский";

        /// <summary>
        ///     Количество модификатора «Перец болгарский» по умолчанию
        /// </summary>
        public const int PepperDefaultAmount = 1;

        /// <summary>
        ///     Название модификатора «Помидоры».
        /// </summary>
        public const string TomatoesName = "Помидоры";

        /// <summary>
        ///     Количество модификатора «Помидоры» по умолчанию
        /// </summary>
        public const int TomatoesDefaultAmount = 2;

        /// <summary>
        ///     Идентификатор товара, которому можно поставить ценовую категорию.
        /// </summary>
        public static readonly Guid PriceCategoryDishId = new Guid("1b78b9f1-183b-40ef-a8ef-e8de933b94c3");

        /// <summary>
        ///     Название блюда, которому можно поставить ценовую категорию.
        /// </summary>
        public const string DishPriceCategoryName = "Блюдо ЦК";

        /// <summary>
        ///     Цена блюда с ценовой категорией в баре.
        /// </summary>
        public static readonly decimal PriceForPriceCategoryBar = 3;

        /// <summary>
        ///     Цена блюда с ценовой категорией по умолчанию.
        /// </summary>
        public static readonly decimal PriceForPriceCategoryDefault = 100;

        /// <summary>
        ///     Идентификатор весового блюда «Блюдо на развес № 1».
        /// </summary>
        public static readonly Guid WeightDishId = new Guid("74d2a105-95c6-478c-b26f-a5f6c174576b");

        /// <summary>
        ///     Идентификатор приготавливаемого блюда «Бургер».
        /// </summary>
        public static readonly Guid BurgerId = new Guid("639e13fa-920c-4110-967a-9bdf0b485f67");

        /// <summary>
        ///     Идентификатор товара, для которого в одной из групп модификаторов выбирается модификатор с максимальным
        ///     количеством, равным 0
        /// </summary>
        public static readonly Guid ProductWithZeroMaxAmountModifierId = new Guid("263e874d-cc1c-4735-aaa8-6e9ac9249ef4");

        /// <summary>
        ///     Идентификатор составного блюда, для модификаторов которого выбирается модификатор с максимальным количеством,
        ///     равным 0
        /// </summary>
        public static readonly Guid CompoundWithZeroMaxAmountModifierId =
            new Guid("d989b821-cbbf-4eb2-94c2-7f3e4ef46dea");

        /// <summary>
        ///     Идентификатор блюда «Сырные палочки» с разделом печати: Кухня — Кухня Принтер Правый
        /// </summary>
        public static readonly Guid CheeseSticksId = new Guid("86549692-8CEF-49EB-AFEf-72D8E9899295");

        /// <summary>
        ///     Название блюда «Сырные палочки»
        /// </summary>
        public const string CheeseSticksName = "Сырные палочки";

        /// <summary>
        ///     Идентификатор блюда «Молочный коктейль персик» с обязательным маркировочным кодом
        /// </summary>
        public static readonly Guid MilkShakePeachId = new Guid("8838FE14-75A8-44EB-9C3F-C8FC4A4E1C20");

        /// <summary>
        ///     Название блюда «Молочный коктейль персик»
        /// </summary>
        public const string MilkShakePeachName = "Молочный коктейль персик";

        /// <summary>
        ///     Маркировочный код блюда «Молочный коктейль персик»
        /// </summary>
        public static readonly string MilkShakePeachMarkingCode = "0104602100241000017)qZek939ZUs";

        /// <summary>
        ///     Маркировочный код блюда «Электронная сигарета»
        /// </summary>
        public static readonly string ElectronicCigaretteMarkingCode = "0104607078640013215)qZek939ZUs";

        /// <summary>
        ///     Название блюда «Блюдо для маркированного модификатора»
        /// </summary>
        public const string DishForMarkingModifierName = "Блюдо для ММ";

        /// <summary>
        ///     Название модификатора «Электронная сигарета»
        /// </summary>
        public const string ElectronicCigaretteName = "Электронная сигарета";

        /// <summary>
        ///     Идентификатор товара с обязательным ШК «0123456789»
        /// </summary>
        public static readonly Guid DishWithBarcodeId = new Guid("7DC1AB18-E861-4CF9-800B-18046A85C58E");

        /// <summary>
        ///     Название товара с обязательным ШК
        /// </summary>
        public const string DishWithBarcodeName = "Товар с ШК";

        /// <summary>
        ///     Обязательный ШК
        /// </summary>
        public static readonly string DishWithBarcodeBarcode = "0123456789";

        /// <summary>
        ///     Идентификатор товара «Тортилья» с ШК = 2100179000011 (версия EAN13 штрих-кода 1.9)
        /// </summary>
        public static readonly Guid TortillaId = new Guid("A8CD6CD6-3E26-474C-BD3A-728CFB573294");

        /// <summary>
        ///     Наименование товара с обязательным ШК «2100179000011»
        /// </summary>
        public const string TortillaName = "Тортилья";

        /// <summary>
        ///     Обязательный ШК «2100179000011»
        /// </summary>
        public static readonly string TortillaBarcode = "2100179000011";

        /// <summary>
        ///     Идентификатор товара «Маффин» с ШК Code128 (допустимые значения: "1" и "Aa0Aa1Aa2Aa3Aa4Aa5Aa6Aa7Aa8Aa9Ab0Ab1Ab2Ab3Ab4Ab5Ab6Ab7Ab8Ab9Ac0Ac1Ac2Ac3Ac4Ac5Ac6Ac7Ac8Ac9Ad0Ad1Ad2C")
        /// </summary>
        public static readonly Guid MuffinId = new Guid("ED8AAAC9-623A-414A-8130-CDB1BAF76B67");

        /// <summary>
        ///     Наименование товара «Маффин» с ШК Code128
        /// </summary>
        public const string MuffinName = "Маффин";

        /// <summary>
        ///     ШК «1»
        /// </summary>
        public static readonly string MuffinMinBarcode = "1";

        /// <summary>
        ///     ШК «Aa0Aa1Aa2Aa3Aa4Aa5Aa6Aa7Aa8Aa9Ab0Ab1Ab2Ab3Ab4Ab5Ab6Ab7Ab8Ab9Ac0Ac1Ac2Ac3Ac4Ac5Ac6Ac7Ac8Ac9Ad0Ad1Ad2C»
        /// </summary>
        public static readonly string MuffinMaxBarcode =
            "Aa0Aa1Aa2Aa3Aa4Aa5Aa6Aa7Aa8Aa9Ab0Ab1Ab2Ab3Ab4Ab5Ab6Ab7Ab8Ab9Ac0Ac1Ac2Ac3Ac4Ac5Ac6Ac7Ac8Ac9Ad0Ad1Ad2C";

        /// <summary>
        ///     Идентификатор группы «Модификаторы»
        /// </summary>
        public static readonly Guid ModifiersProductGroupId = new Guid("718A8093-4985-4985-9339-00CAA9CAB7EB");

        /// <summary>
        ///     Название группы «Модификаторы»
        /// </summary>
        public const string ModifiersProductGroupName = "Модификаторы";

        /// <summary>
        ///     Идентификатор группы модификаторов «Сыр»
        /// </summary>
        public static readonly Guid CheeseGroupId = new Guid("658A005D-C3FB-445B-AB0C-E346B80535DF");

        /// <summary>
        ///     Название группы «Сыр»
        /// </summary>
        public const string CheeseGroupName = "Сыр";

        /// <summary>
        ///     Идентификатор группы модификаторов «Тесто»
        /// </summary>
        public static readonly Guid PastryGroupId = new Guid("17D75336-5402-4A13-AAE1-509FF00F84F2");

        /// <summary>
        ///     Название группы «Тесто»
        /// </summary>
        public const string PastryGroupName = "Тесто";

        /// <summary>
        ///     Идентификатор группы модификаторов «Топпинги пиццы мясные».
        /// </summary>
        public static readonly Guid MeatToppingsForPizzaId = new Guid("9D5C0B22-F3F0-4AE3-93BA-582BE3969788");

        /// <summary>
        ///     Название группы «Топпинги пиццы мясные».
        /// </summary>
        public const string MeatToppingsForPizzaName = "Топпинги пиццы мясные";

        /// <summary>
        ///     Название размера «Малая»
        /// </summary>
        public const string SmallSize = "Малая";

        /// <summary>
        ///     Название размера «Средняя»
        /// </summary>
        public const string MiddleSize = "Средняя";

        /// <summary>
        ///     Название размера «Большая»
        /// </summary>
        public const string LargeSize = "Большая";

        /// <summary>
        ///     Размер «Большая»
        /// </summary>
        public static Guid LargeSizeId = new Guid("344d9134-5f9b-42a4-a0d9-6ed5a8c39645");

        /// <summary>
        ///     Идентификатор размера «Большой» (Кофе)
        /// </summary>
        public static Guid LargeCoffeeId = new Guid("F250CA67-4708-4BB2-8AC9-298F27A59E8D");

        /// <summary>
        ///     Название размера «Большой» (Кофе)
        /// </summary>
        public const string LargeCoffeeSize = "Большой";

        /// <summary>
        ///     Идентификатор размера «Средний» (Кофе)
        /// </summary>
        public static Guid MediumCoffeeId = new Guid("23222b31-8e0e-453b-aa54-d72c961e0766");

        /// <summary>
        ///     Название размера «Стандартный» (Кофе)
        /// </summary>
        public const string MediumCoffeeSize = "Стандартный";

        /// <summary>
        ///     Идентификатор размера «Маленький» (Кофе)
        /// </summary>
        public static Guid SmallCoffeeId = new Guid("c209dfda-4e84-4283-a9df-06c37dfee708");

        /// <summary>
        ///     Название размера «Маленький» (Кофе)
        /// </summary>
        public const string SmallCoffeeSize = "Маленький";

        #endregion

        #region Типы списания

        /// <summary>
        ///     Идентификатор типа скидки/наценки без списания.
        /// </summary>
        public static readonly Guid WithoutWritingOffTypeId = new Guid("471E15A1-B635-A7B1-8886-1514364D11A8");

        /// <summary>
        ///     Название типа скидки/наценки без списания.
        /// </summary>
        public const string WithoutWritingOffTypeName = "Без списания";

        /// <summary>
        ///     Идентификатор типа скидки/наценки.
        /// </summary>
        public static readonly Guid WithWritingOffTypeId = new Guid("3F578008-81F7-ACE3-2462-4360CA311B43");

        /// <summary>
        ///     Название типа скидки/наценки.
        /// </summary>
        public const string WithWritingOffTypeName = "Со списанием";

        /// <summary>
        ///     Идентификатор типа скидки/наценки по флаеру.
        /// </summary>
        public static readonly Guid ByFlyerTypeId = new Guid("BBF56132-B205-4F05-A800-39CF2393A0C1");

        /// <summary>
        ///     Название типа скидки/наценки по флаеру.
        /// </summary>
        public const string ByFlyerTypeName = "По флаеру";

        /// <summary>
        ///     Идентификатор типа скидки предзаказа со скидкой "100%".
        /// </summary>
        public static readonly Guid OneHundredPercentDiscountId = new Guid("c3767b32-7220-47fd-aa4e-a729ccb213d5");

        /// <summary>
        ///     Значение пресета «100%» для типа скидки предзаказа со скидкой "100%".
        /// </summary>
        public static readonly decimal OneHundredPercentDiscount = 100;

        /// <summary>
        ///     Идентификатор типа скидки «Скидка 50%».
        /// </summary>
        public static readonly Guid DiscountFiftyId = new Guid("185CC26E-93D1-4E41-8A8F-67E2BF165921");

        /// <summary>
        ///     Значение скидки «Скидка 50%».
        /// </summary>
        public static readonly decimal DiscountFiftyPercent = 50;

        /// <summary>
        ///     Идентификатор типа скидки «Скидка на пиццу».
        /// </summary>
        public static readonly Guid DiscountForPizzaId = new Guid("4A750795-60A3-49BE-8592-55D22A283160");

        /// <summary>
        ///     Значение процента для типа скидки «Скидка на пиццу».
        /// </summary>
        public static readonly decimal DiscountForPizzaPercent = 30;

        /// <summary>
        ///     Идентификатор типа скидки «Выборочная скидка».
        /// </summary>
        public static readonly Guid SelectiveDiscountId = new Guid("24BA0F0A-BF6C-4B48-8EF8-3588C910B1E9");

        /// <summary>
        ///     Значение скидки «Выборочная скидка».
        /// </summary>
        public static readonly decimal SelectiveDiscountPercent = 25;

        /// <summary>
        ///     Идентификатор типа скидки «Скидка по залу».
        /// </summary>
        public static readonly Guid HallDiscountId = new Guid("973064a2-8c9b-4d57-914f-454a4241397f");

        /// <summary>
        ///     Значение скидки «Скидка по залу».
        /// </summary>
        public static readonly decimal HallDiscountPercent = 10;

        /// <summary>
        ///     Идентификатор типа скидки «Удаленная».
        /// </summary>
        public static readonly Guid DeletedDiscountId = new Guid("4ADC49D7-6DE2-42EC-9E99-4766B1FD5488");

        /// <summary>
        ///     Значение скидки «Удаленная».
        /// </summary>
        public static readonly decimal DeletedDiscountPercent = 15;

        /// <summary>
        ///     Идентификатор типа скидки «Отключена».
        /// </summary>
        public static readonly Guid DisableDiscountId = new Guid("C71CA754-4B36-4904-929E-3A07866BB0E3");

        /// <summary>
        ///     Значение скидки «Отключена».
        /// </summary>
        public static readonly decimal DisableDiscountPercent = 20;

        /// <summary>
        ///     Идентификатор типа скидки «Только доставка».
        /// </summary>
        public static readonly Guid OnlyDeliveryDiscountId = new Guid("9E3327A3-CB55-4C2D-9362-71315BAFA2DB");

        /// <summary>
        ///     Значение скидки «Только доставка».
        /// </summary>
        public static readonly decimal OnlyDeliveryPercent = 5;

        /// <summary>
        ///     Идентификатор типа скидки «Ресторанная скидка».
        /// </summary>
        public static readonly Guid RestaurantDiscountId = new Guid("FE2BC1BA-13A1-4B3C-94C9-3AF3CFB4FBC9");

        /// <summary>
        ///     Значение скидки «Ресторанная скидка».
        /// </summary>
        public static readonly decimal RestaurantDiscountPercent = 10;

        /// <summary>
        ///     Идентификатор типа суммовой скидки «Суммовая скидка фиксированная, 50 руб».
        /// </summary>
        public static readonly Guid FixDiscountFiftyRubId = new Guid("b202214c-b1b3-4062-9254-f28ae8d62e6d");

        /// <summary>
        ///     Значение скидки «50 руб».
        /// </summary>
        public static readonly decimal FixDiscountFiftyRubSum = 50;

        /// <summary>
        ///     Идентификатор типа скидки/наценки по флаеру.
        /// </summary>
        public static readonly Guid FlyerId = new Guid("84780DE5-B0C7-48A8-8013-89C0A1DBF21C");

        /// <summary>
        ///     Идентификатор типа скидки «Безвозмездная».
        /// </summary>
        public static readonly Guid FreeDiscountId = new Guid("96595fb2-1506-4f29-8a7a-966d809f3dbe");

        /// <summary>
        ///     Идентификатор типа наценки «Наценка 100%».
        /// </summary>
        public static readonly Guid IncreaseHundredId = new Guid("A45610B7-ACB7-40EC-9797-50ED3A984C10");

        /// <summary>
        ///     Значение наценки «Наценка 100%».
        /// </summary>
        public static readonly decimal IncreaseHundredPercent = 100;

        /// <summary>
        ///     Идентификатор типа наценки «Наценка 60%».
        /// </summary>
        public static readonly Guid IncreaseSixtyId = new Guid("FC134EA0-A49C-49FF-9711-C501F566237F");

        /// <summary>
        ///     Значение наценки «Наценка 60%».
        /// </summary>
        public static readonly decimal IncreaseSixtyPercent = 60;

        /// <summary>
        ///     Идентификатор типа наценки «Выборочная наценка».
        /// </summary>
        public static readonly Guid SelectiveIncreaseId = new Guid("0531D85A-9923-48D0-818B-A2ED72929B8E");

        /// <summary>
        ///     Значение наценки «Выборочная наценка».
        /// </summary>
        public static readonly decimal SelectiveIncreasePercent = 30;

        /// <summary>
        ///     Идентификатор типа наценки «Наценка по залу».
        /// </summary>
        public static readonly Guid IncreaseTenId = new Guid("85a0b8b0-3b99-498d-a834-4604e509552a");

        /// <summary>
        ///     Значение наценки «Наценка по залу».
        /// </summary>
        public static readonly decimal IncreaseTenPercent = 10;

        /// <summary>
        ///     Идентификатор типа наценки «Наценка 100 руб».
        /// </summary>
        public static readonly Guid FixIncreaseHundredRubId = new Guid("8baa4e66-d188-439e-bdec-89497b49c01e");

        /// <summary>
        ///     Значение наценки «100 руб».
        /// </summary>
        public static readonly decimal FixIncreaseHundredRubSum = 100;

        /// <summary>
        ///     Идентификатор типа наценки «Безвозмездная».
        /// </summary>
        public static readonly Guid FreeIncreaseId = new Guid("a9c0768a-70eb-4249-9cd7-6365af0e43cc");

        #endregion

        #region Карты

        /// <summary>
        ///     Карта для автотестов.
        /// </summary>
        public static readonly Guid DiscountCardAutoTestId = new Guid("A1030BAA-32A7-4594-A47C-97499727F01D");

        /// <summary>
        ///     Номер карты для автотестов.
        /// </summary>
        public static string DiscountCardAutoTestNumber = "3454";

        /// <summary>
        ///     Идентификатор карты для проверки ценовой категории гостя в заказе.
        /// </summary>
        public static readonly Guid DiscountCardPriceCategoryId = new Guid("BAECCC7B-2FC5-43CE-A4B4-766DAAC9BF21");

        /// <summary>
        ///     Номер карты для проверки ценовой категории гостя в заказе.
        /// </summary>
        public static string DiscountCardPriceCategoryNumber = "4454";

        /// <summary>
        ///     Идентификатор карты с процентом скидки.
        /// </summary>
        public static readonly Guid DiscountCardAsteriskAndQuestionSymbolId =
            new Guid("5D823F7F-E20C-4288-A1AB-186B18668352");

        /// <summary>
        ///     Номер карты c символом процента скидки.
        /// </summary>
        public static string DiscountCardAsteriskAndQuestionSymboNumber = "4*47?6";

        /// <summary>
        ///     Идентификатор карты с символом процента скидки для проверки бесплатных добавлений.
        /// </summary>
        public static readonly Guid FreeDiscountCardId = new Guid("22EE3F94-1C6F-4870-989A-6DBE0DB3729F");

        /// <summary>
        ///     Номер карты с символом процента скидки для проверки бесплатных добавлений.
        /// </summary>
        public static string FreeDiscountCardNumber = "1122";

        /// <summary>
        ///     Имя владельца карты, которую нельзя подключить к заказу.
        /// </summary>
        public const string ExistDiscountCardOwnerName = "TestExistOwnerName";

        /// <summary>
        ///     Номер карты, которую нельзя подключить к заказу.
        /// </summary>
        public const string ExistDiscountCardNumber = "TestExistCardNumber";

        #endregion

        #region Типы заказов

        /// <summary>
        ///     Тип заказа «Обычный заказ».
        /// </summary>
        public static readonly Guid CommonOrderTypeId = new Guid("BBBEF4DC-5A02-7EA3-81D3-826F4E8BB3E0");

        /// <summary>
        ///     Название типа заказа «Обычный заказ».
        /// </summary>
        public const string CommonOrderTypeName = "Обычный заказ";

        /// <summary>
        ///     Идентификатор скрытого типа заказа «Удаленный заказ».
        /// </summary>
        public static readonly Guid DeletedOrderTypeId = new Guid("DD74A998-FE37-43DF-A790-914A3D4ADB81");

        /// <summary>
        ///     Идентификатор типа заказа «Доставка курьером».
        /// </summary>
        public static readonly Guid DeliveryByCourierOrderTypeId = new Guid("76067EA3-356F-EB93-9D14-1FA00D082C4E");

        /// <summary>
        ///     Идентификатор типа заказа «Льготный НДС».
        /// </summary>
        public static readonly Guid PreferentialVatOrderTypeId = new Guid("DCFE12FF-CA5F-4AB0-8286-A6E844EEE8A1");

        #endregion

        #region Типы оплат

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Наличные».
        /// </summary>
        public const string CashPaymentTypeName = "Наличные";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Наличные».
        /// </summary>
        public static readonly Guid CashPaymentTypeId = new Guid("09322F46-578A-D210-ADD7-EEC222A08871");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Diners».
        /// </summary>
        public const string DinersPaymentTypeName = "Diners";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Diners».
        /// </summary>
        public static readonly Guid DinersPaymentTypeId = new Guid("97AEFC0E-FE69-0739-A547-406128BA2D43");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Нефискальная».
        /// </summary>
        public const string NonFiscalPaymentTypeName = "Нефискальная";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Нефискальная».
        /// </summary>
        public static readonly Guid NonFiscalPaymentTypeId = new Guid("8966c62a-9ff1-4fa1-b883-1402b5f13bd3");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Master Electron».
        /// </summary>
        public const string MasterElectronPaymentTypeName = "Master Electron";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Master Electron».
        /// </summary>
        public static readonly Guid MasterElectronPaymentTypeId = new Guid("5F4C28BD-0843-9023-60E6-AFDACDA8F76B");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Maestro».
        /// </summary>
        public const string MaestroPaymentTypeName = "Maestro";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Maestro».
        /// </summary>
        public static readonly Guid MaestroPaymentTypeId = new Guid("59581E19-A2A6-B14F-2F06-E3CB78FE7311");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «В кредит».
        /// </summary>
        public const string InCreditPaymentTypeName = "В кредит";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «В кредит».
        /// </summary>
        public static readonly Guid InCreditPaymentTypeId = new Guid("193CEF86-B6BD-287D-8363-5BDEAA1C7630");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Расчёты с поставщиками».
        /// </summary>
        public const string SuppliersPaymentTypeName = "Расчёты с поставщиками";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Расчёты с поставщиками».
        /// </summary>
        public static readonly Guid SuppliersPaymentTypeId = new Guid("0C711ECC-5D27-4D77-A719-7DAD6D166D93");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Безналичная оплата сотрудником».
        /// </summary>
        public const string EmployeesPaymentTypeName = "Безналичная оплата сотрудником";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Безналичная оплата сотрудником».
        /// </summary>
        public static readonly Guid EmployeesPaymentTypeId = new Guid("DC8D79D6-210E-4211-991B-88F6F9D7AFC9");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Артистам».
        /// </summary>
        public const string ForActorsPaymentTypeName = "Артистам";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Артистам».
        /// </summary>
        public static readonly Guid ForActorsPaymentTypeId = new Guid("31A49B50-57A0-4FB6-9870-6BDA474E4DF9");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Питание сотрудников».
        /// </summary>
        public const string EmployeesFoodPaymentTypeName = "Питание сотрудников";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Питание сотрудников».
        /// </summary>
        public static readonly Guid EmployeesFoodPaymentTypeId = new Guid("70336BD6-39F8-49B3-B359-30A54A960BA8");

        /// <summary>
        ///     Свойство: Имя стандартного типа оплаты «Акт списания».
        /// </summary>
        public const string WriteOffCertificatePaymentTypeName = "Акт списания";

        /// <summary>
        ///     Свойство: ID стандартного типа оплаты «Акт списания».
        /// </summary>
        public static readonly Guid WriteOffCertificatePaymentTypeId = new Guid("D6E904DF-B5E4-46ED-AD49-B80E6AAB855E");

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Золотая корона».
        /// </summary>
        public const string GoldCrownPaymentTypeName = "Золотая корона";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Visa».
        /// </summary>
        public const string VisaPaymentTypeName = "Visa";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «MasterCard».
        /// </summary>
        public const string MasterCardPaymentTypeName = "MasterCard";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Visa Electron».
        /// </summary>
        public const string VisaElectronPaymentTypeName = "Visa Electron";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Акт списания по типу места приготовления».
        /// </summary>
        public const string WriteOffCertificateByCookingPlaceTypePaymentTypeName =
            "Акт списания по типу места приготовления";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Vip-клиенты».
        /// </summary>
        public const string VipClientsPaymentTypeName = "Vip-клиенты";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «В кредит Доставка».
        /// </summary>
        public const string InCreditDeliveryPaymentTypeName = "В кредит Доставка";

        /// <summary>
        ///     Свойство: Имя кастомного типа оплаты «Оплата без контрагента».
        /// </summary>
        public const string PaymentWithoutCounteragentPaymentTypeName = "Оплата без контрагента";

        #endregion

        #region Прочие константы

        /// <summary>
        ///     Название плагина (может участвовать в поиске диагностических сообщений).
        /// </summary>
        public const string DiagnosticMessageSender = "Api.AutoTests";

        #endregion

        #region Доставка

        /// <summary>
        ///     Свойство: ID гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public static readonly Guid TrofimovId = new Guid("65B8855B-36F4-4C19-BEE0-582ABC718CEE");

        /// <summary>
        ///     Свойство: имя гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovName = "Петр Сергеевич";

        /// <summary>
        ///     Свойство: фамилия гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovSurname = "Трофимов";

        /// <summary>
        ///     Свойство: идентификатор карты гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovCard = "1357";

        /// <summary>
        ///     Свойство: основной телефон гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovMainPhone = "+71231237979";

        /// <summary>
        ///     Свойство: дополнительный телефон гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovSecondPhone = "+712312390987";

        /// <summary>
        ///     Свойство: e-mail гостя «Трофимов Петр Сергеевич».
        /// </summary>
        public const string TrofimovEmail = "petr_stud@test.com";

        /// <summary>
        ///     Свойство: имя гостя «Картов Геннадий».
        /// </summary>
        public const string KartovName = "Геннадий";

        /// <summary>
        ///     Свойство: фамилия гостя «Картов Геннадий».
        /// </summary>
        public const string KartovSurname = "Картов";

        /// <summary>
        ///     Свойство: идентификатор карты гостя «Картов Геннадий».
        /// </summary>
        public const string KartovCard = "AutoTestAlphaNumCard123";

        /// <summary>
        ///     Свойство: основной телефон гостя «Картов Геннадий».
        /// </summary>
        public const string KartovMainPhone = "+79998887733";

        /// <summary>
        ///     Свойство: имя гостя «Спецкартов Евгений».
        /// </summary>
        public const string SpetskartovName = "Евгений";

        /// <summary>
        ///     Свойство: фамилия гостя «Спецкартов Евгений».
        /// </summary>
        public const string SpetskartovSurname = "Спецкартов";

        /// <summary>
        ///     Свойство: идентификатор карты гостя «Спецкартов Евгений».
        /// </summary>
        public const string SpetskartovCard = @"(.,^$[]{}(|)*+-?\\=)AutoTestCard123";

        /// <summary>
        ///     Свойство: основной телефон гостя «Спецкартов Евгений».
        /// </summary>
        public const string SpetskartovMainPhone = "+79998887766";

        /// <summary>
        ///     Свойство: имя гостя «Максимальный Борис».
        /// </summary>
        public const string MaxkartovName = "Борис";

        /// <summary>
        ///     Свойство: фамилия гостя «Максимальный Борис».
        /// </summary>
        public const string MaxkartovSurname = "Макскартов";

        /// <summary>
        ///     Свойство: идентификатор карты гостя «Максимальный Борис».
        /// </summary>
        public const string MaxkartovCard =
            "AutoTestMaxLengthCardNumber000000000000000000000000000000000";

        /// <summary>
        ///     Свойство: основной телефон гостя «Максимальный Борис».
        /// </summary>
        public const string MaxkartovMainPhone = "+79998887755";

        /// <summary>
        ///     Улица «Нет улицы».
        /// </summary>
        public static readonly Guid NoNameStreetId = new Guid("F8AAF1EC-8F46-907F-9357-E4C27BAB5F78");

        /// <summary>
        ///     Имя улицы «Нет улицы»
        /// </summary>
        public const string NoNameStreetName = "Нет улицы";

        /// <summary>
        ///     Улица «Нет улицы» дом «1»
        /// </summary>
        public const string NoNameStreetHouse = "1";

        /// <summary>
        ///     Улица «Большая Красная».
        /// </summary>
        public static readonly Guid BolshayaKrasnayaStreetId = new Guid("83C8AB82-47A7-48A0-9AD9-E2BA111247CE");

        /// <summary>
        ///     Имя улицы «Большая Красная»
        /// </summary>
        public const string BolshayaKrasnayaStreetName = "Большая Красная";

        /// <summary>
        ///     Улица «Большая Красная» дом «79»
        /// </summary>
        public const string BolshayaKrasnayaStreetHouse = "79";

        /// <summary>
        ///     Улица «Большая Красная» квартира «13»
        /// </summary>
        public const string BolshayaKrasnayaStreetFlat = "13";

        /// <summary>
        ///     Улица «Тестовая улица»
        /// </summary>
        public const string TestStreet = "Тестовая улица";

        /// <summary>
        ///     Кафе «Отказ клиента»
        /// </summary>
        public const string ClientRejectionName = "Отказ клиента";

        /// <summary>
        ///     Кафе «Internet»
        /// </summary>
        public const string InternetName = "Internet";

        /// <summary>
        ///     Ценовая категория «ЦК_Бар»
        /// </summary>
        public const string PriceCategoryBar = "ЦК_Бар";

        /// <summary>
        ///     Ценовая категория «ЦК_Зал»
        /// </summary>
        public const string PriceCategoryHall = "ЦК_Зал";

        /// <summary>
        ///     Ценовая категория «ЦК_Менеджер»
        /// </summary>
        public const string PriceCategoryManager = "ЦК_Менеджер";

        /// <summary>
        ///     Ценовая категория «ЦК_Официант»
        /// </summary>
        public const string PriceCategoryWaiter = "ЦК_Официант";

        /// <summary>
        ///     Количество элементов в стоп-листе, используемых в тесте "Тест проверки стоп-листа"
        /// </summary>
        public const int StopListCheckPositionsCount = 5;

        /// <summary>
        ///     Количество элементов в стоп-листе, в которые добавляются блюда в тесте "Тест добавления позиций в стоп лист"
        /// </summary>
        public const int AddToStopListPositionsCount = 3;

        /// <summary>
        ///     Максимальное количество получений последних заказов в тестах
        /// </summary>
        public const int MaxAttemptsForGetPastOrders = 10;

        /// <summary>
        ///     Время ожидания в тестах, в миллисекундах.
        /// </summary>
        public const int WaitDelayMs = 1000;

        /// <summary>
        ///     Таймаут для обсолента заказов в закрытой смене.
        /// </summary>
        public const int ObsolescenceTimeForPastOrdersInMonths = 3;

        #endregion

        #region Донации

        /// <summary>
        /// Donation amount used by the tests, in the same units as the product prices above. For
        /// example, added to one SausagePrice of 100 it gives 110.
        /// </summary>
        public static readonly decimal DonationSum = 10;

        #endregion

        #region Валюты

        /// <summary>
        ///     Строковое ISO-имя дополнительной валюты.
        /// </summary>
        public const string AdditionalCurrencyIsoName = "EUR";

        /// <summary>
        ///     Значение курса дополнительной валюты.
        /// </summary>
        public static readonly decimal AdditionalCurrencyRate = 71.09m;

        #endregion

        #region Привязка к чужим объектам

        /// <summary>
        ///     Ключ привязки чужого объекта к заказу на кухонном дисплее
        /// </summary>
        public const string KitchenOrderExternalDataKey = "test-order-key";

        /// <summary>
        ///     Значение привязки чужого объекта к заказу на кухонном дисплее
        /// </summary>
        public const string KitchenOrderExternalDataValue = "test-order-value";

        /// <summary>
        ///     Новое значение привязки чужого объекта к заказу на кухонном дисплее
        /// </summary>
        public const string KitchenOrderExternalDataUpdatedValue = "updated-order-value";

        /// <summary>
        ///     Ключ привязки чужого объекта к позиции на кухонном дисплее
        /// </summary>
        public const string KitchenOrderItemExternalDataKey = "test-item-key";

        /// <summary>
        ///     Значение привязки чужого объекта к позиции на кухонном дисплее
        /// </summary>
        public const string KitchenOrderItemExternalDataValue = "test-item-value";

        /// <summary>
        ///     Новое значение привязки чужого объекта к позиции на кухонном дисплее
        /// </summary>
        public const string KitchenOrderItemExternalDataUpdatedValue = "updated-item-value";

        /// <summary>
        ///     Ключ привязки чужого объекта к заказу
        /// </summary>
        public const string OrderExternalDataKey = "test-order-ext-data-key";

        /// <summary>
        ///     Новое значение привязки чужого объекта к заказу
        /// </summary>
        public const string OrderExternalDataValue = "test-order-ext-data-value";

        /// <summary>
        ///     Второе новое значение привязки чужого объекта к заказу
        /// </summary>
        public const string OrderExternalDataUpdatedValue = "updated-order-ext-data-value";

        /// <summary>
        ///     Ключ второй привязки чужого объекта к заказу
        /// </summary>
        public const string OrderExternalDataAdditionalKey = "test-order-ext-data-additional-key";

        /// <summary>
        ///     Значение второй привязки чужого объекта к заказу
        /// </summary>
        public const string OrderExternalDataAdditionalValue = "test-order-ext-data-additional-value";

        #endregion

        #endregion
    }
}
