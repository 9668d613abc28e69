/*
 * Names int tender verify codes; most members end with their own number, as RoomOfflineTvc10 = 10,
 * so a name shows the code it stores. Zero, Tvc0, is the default for an unset value, and codes
 * between the listed ranges have no member.
 */
namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Tender Verify Code. See RULE|165631823 for the authoritative instance.
    /// </summary>
    public enum TenderVerifyCode : int {
        Tvc0 = 0,
        Cash = 1,
        CouponTvc5 = 5,
        Folio1NoConfirmationTvc6 = 6,
        Folio2NoConfirmationTvc7 = 7,
        FolioConfirmationTvc8 = 8,
        FolioInfoEncodedOnCardTvc9 = 9,
        RoomOfflineTvc10 = 10,
        /// <summary>
        /// Charge types 1 to 9 sit at 21 to 29 and the credit types below sit at 221 to 229, so
        /// each credit code is its charge code plus 200: type 4 is 24 and 224.
        /// </summary>
        GaChargeType1Tvc21 = 21,
        GaChargeType2Tvc22 = 22,
        GaChargeType3Tvc23 = 23,
        GaChargeType4Tvc24 = 24,
        GaChargeType5Tvc25 = 25,
        GaChargeType6Tvc26 = 26,
        GaChargeType7Tvc27 = 27,
        GaChargeType8Tvc28 = 28,
        GaChargeType9Tvc29 = 29,
        PmsXmlInteractiveLookupChargeTvc130 = 130,
        PmsXmlInteractiveAccountChargeOnlyTvc131 = 131,        
        PmsXmlInteractiveLookupOnlyTvc132 = 132,
        PmsXmlInteractiveRoomTvc133 = 133,
        CreditCardPelreToPayTvc144 = 144,
        WalletTvc145 = 145,
        CreditCardServiceManagerTvc146 = 146,
        Tvc176 = 176,
        Tvc177 = 177,
        PmsXmlInteractiveAccountRealtimeTvc190 = 190,
        PmsXmlInteractiveRoomRealtimeTvc191 = 191,
        PmsXmlInteractiveAccountAuthRealtimeTvc192 = 192,
        PmsXmlInteractiveRoomEnhancedTvc193 = 193,
        /// <summary>
        /// CampusCard members take 200 to 206 without the Tvc prefix in their names.
        /// </summary>
        CampusCard200 = 200,
        CampusCard201 = 201,
        CampusCard202 = 202,
        CampusCard203 = 203,
        CampusCard204 = 204,
        CampusCard205 = 205,
        CampusCard206 = 206,
        GaCreditType1Tvc221 = 221,
        GaCreditType2Tvc222 = 222,
        GaCreditType3Tvc223 = 223,
        GaCreditType4Tvc224 = 224,
        GaCreditType5Tvc225 = 225,
        GaCreditType6Tvc226 = 226,
        GaCreditType7Tvc227 = 227,
        GaCreditType8Tvc228 = 228,
        GaCreditType9Tvc229 = 229,
    }
}
