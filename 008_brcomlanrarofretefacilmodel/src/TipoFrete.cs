namespace br.com.lanraro.fretefacil.model
{
	/// <summary>
	/// Values are explicit, so each name keeps a fixed number; renumbering or reusing a value would
	/// change the meaning of any number already held elsewhere for it. New kinds go at the end with
	/// the next free value.
	/// </summary>
	public enum TipoFrete
	{
        /// <summary>
        /// Zero is the default of any TipoFrete field left unset, so an unassigned value reads as
        /// Frete.
        /// </summary>
        Frete = 0,
		Rodoviario = 1,
		Maritimo = 2,
		Aereo = 3,
		RodoviarioLotacao = 4,
		RodoviarioFracionado = 5,
		/// <summary>
		/// Values 6 to 14 are the truck sizes and container; their body variants follow in blocks
		/// of ten per size from 15 onward.
		/// </summary>
		Vuc = 6,
		TresQuartos = 7,
		Toco = 8,
		Mudanca = 9,
		Truck = 10,
		Carreta25 = 11,
		Carreta36 = 12,
		BiTrem = 13,
		Container = 14,
		VucSeco = 15,
		VucRefrigerado = 16,
		VucSecoGraneleiro = 17,
		VucSecoBugPortaContainer = 18,
		VucSecoCacamba = 19,
		VucSecoGradeBaixa = 20,
		VucSecoMunk = 21,
		VucSecoPrancha = 22,
		VucSecoSilo = 23,
		VucSecoTanque = 24,
		TresQuartosSeco = 25,
		TresQuartosRefrigerado = 26,
		TresQuartosSecoGraneleiro = 27,
		TresQuartosSecoBugPortaContainer = 28,
		TresQuartosSecoCacamba = 29,
		TresQuartosSecoGradeBaixa = 30,
		TresQuartosSecoMunk = 31,
		TresQuartosSecoPrancha = 32,
		TresQuartosSecoSilo = 33,
		TresQuartosSecoTanque = 34,
		TocoSeco = 35,
		TocoRefrigerado = 36,
		TocoSecoGraneleiro = 37,
		TocoSecoBugPortaContainer = 38,
		TocoSecoCacamba = 39,
		TocoSecoGradeBaixa = 40,
		TocoSecoMunk = 41,
		TocoSecoPrancha = 42,
		TocoSecoSilo = 43,
		TocoSecoTanque = 44,
		/// <summary>
		/// Mudanca has only five variants, unlike the ten-value blocks of the other sizes.
		/// </summary>
		MudancaSeco = 45,
		MudancaSecoVuc = 46,
		MudancaSecoToco = 47,
		MudancaSecoTruck = 48,
		MudancaSecoCarreta = 49,
		TruckSeco = 50,
		TruckRefrigerado = 51,
		TruckSecoGraneleiro = 52,
		TruckSecoBugPortaContainer = 53,
		TruckSecoCacamba = 54,
		TruckSecoGradeBaixa = 55,
		TruckSecoMunk = 56,
		TruckSecoPrancha = 57,
		TruckSecoSilo = 58,
		TruckSecoTanque = 59,
		Carreta25Seco = 60,
		Carreta25Refrigerado = 61,
		Carreta25SecoGraneleiro = 62,
		Carreta25SecoBugPortaContainer = 63,
		Carreta25SecoCacamba = 64,
		Carreta25SecoGradeBaixa = 65,
		Carreta25SecoMunk = 66,
		Carreta25SecoPrancha = 67,
		Carreta25SecoSilo = 68,
		Carreta25SecoTanque = 69,
		Carreta36Seco = 70,
		Carreta36Refrigerado = 71,
		Carreta36SecoGraneleiro = 72,
		Carreta36SecoBugPortaContainer = 73,
		Carreta36SecoCacamba = 74,
		Carreta36SecoGradeBaixa = 75,
		Carreta36SecoMunk = 76,
		Carreta36SecoPrancha = 77,
		Carreta36SecoSilo = 78,
		Carreta36SecoTanque = 79,
		/// <summary>
		/// Spelled Bitrem here while the base value at 13 is BiTrem; any lookup built from member
		/// names must allow for both spellings.
		/// </summary>
		BitremSeco = 80,
		BitremRefrigerado = 81,
		BitremSecoGraneleiro = 82,
		BitremSecoBugPortaContainer = 83,
		BitremSecoCacamba = 84,
		BitremSecoGradeBaixa = 85,
		BitremSecoMunk = 86,
		BitremSecoPrancha = 87,
		BitremSecoSilo = 88,
		BitremSecoTanque = 89,
		ContainerSeco = 90,
		ContainerRefrigerado = 91,
		ContainerSeco20 = 92,
		ContainerSeco40 = 93,
		ContainerSecoOpenTop = 94,
		ContainerRefrigerado20 = 95,
		ContainerRefrigerado40 = 96,
		MaritimoLotacao = 97,
		MaritimoFracionado = 98,
		MaritimoLotacaoContainer = 99,
		MaritimoLotacaoContainerSeco = 100,
		MaritimoLotacaoContainerRefrigerado = 101,
		MaritimoLotacaoContainerSeco20 = 102,
		MaritimoLotacaoContainerSeco40 = 103,
		MaritimoLotacaoContainerSecoOpenTop = 104,
		MaritimoLotacaoContainerRefrigerado20 = 105,
		MaritimoLotacaoContainerRefrigerado40 = 106,
		AereoFracionado = 107,
        /// <summary>
        /// Bau and Slider were placed after AereoFracionado rather than inside each size's block,
        /// so a size's variants cannot be found by value range alone.
        /// </summary>
        VucSecoBau = 108,
        VucSecoSlider = 109,
        TresQuartosSecoBau = 110,
        TresQuartosSecoSlider = 111,
        TocoSecoBau = 112,
        TocoSecoSlider = 113,
        TruckSecoBau = 114,
        TruckSecoSlider = 115,
        Carreta25SecoBau = 116,
        Carreta25SecoSlider = 117,
        Carreta36SecoBau = 118,
        Carreta36SecoSlider = 119,
        BitremSecoBau = 120,
        BitremSecoSlider = 121
    }
}
