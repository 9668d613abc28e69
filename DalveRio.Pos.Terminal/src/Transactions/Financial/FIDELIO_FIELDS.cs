/*
 * Names 38 consecutive field slots from 0 to 37: twelve S, twelve D and twelve T entries, then SC
 * and TP, with eLastFidelioField closing the list.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum FIDELIO_FIELDS : int
    {
        eS1 = 0,
        eS2 = 1,
        eS3 = 2,
        eS4 = 3,
        eS5 = 4,
        eS6 = 5,
        eS7 = 6,
        eS8 = 7,
        eS9 = 8,
        eS10 = 9,
        eS11 = 10,
        eS12 = 11,
        eD1 = 12,
        eD2 = 13,
        eD3 = 14,
        eD4 = 15,
        eD5 = 16,
        eD6 = 17,
        eD7 = 18,
        eD8 = 19,
        eD9 = 20,
        eD10 = 21,
        eD11 = 22,
        eD12 = 23,
        eT1 = 24,
        eT2 = 25,
        eT3 = 26,
        eT4 = 27,
        eT5 = 28,
        eT6 = 29,
        eT7 = 30,
        eT8 = 31,
        eT9 = 32,
        eT10 = 33,
        eT11 = 34,
        eT12 = 35,
        eSC = 36,
        eTP = 37,
        /// <summary>
        /// This value equals the count of the fields before it (38), so it stays one past the
        /// highest field index, 37.
        /// </summary>
        eLastFidelioField = 38
    };
}
