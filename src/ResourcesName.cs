/*
 * Holds Resources path strings, display names and short codes for player materials, textures,
 * flags and kit folders as static arrays, with count constants equal to each array's length.
 * Arrays on the same theme are index-aligned: the three country arrays give, at one index, a
 * resource name, a display name and a three-letter code. The class only holds data and declares no
 * methods.
 */
using UnityEngine;

public class ResourcesName
{
    /// <summary>
    /// Each of these three equals 11, the number of entries in the matching Materials array below,
    /// face0 to face10 or hair0 to hair10.
    /// </summary>
    private const int BlueTeamFaceNum = 11;
    private const int RedTeamFaceNum = 11;
    private const int HairNum = 11;

    /// <summary>
    /// Equals the 10 entries of TextureFaceString, not the 11-entry face material arrays.
    /// </summary>
    public const int FaceNumber = 10;

    #region
    /// <summary>
    /// Entry n ends in face followed by n, for n from 0 to 10; changing the length means updating
    /// the matching count constant too.
    /// </summary>
    public static string[] MaterialBlueTeamFaceString = new string[] {
                                                                        "Materials/FaceBlueTeam/face0",
                                                                        "Materials/FaceBlueTeam/face1",
                                                                        "Materials/FaceBlueTeam/face2",
                                                                        "Materials/FaceBlueTeam/face3",
                                                                        "Materials/FaceBlueTeam/face4",
                                                                        "Materials/FaceBlueTeam/face5",
                                                                        "Materials/FaceBlueTeam/face6",
                                                                        "Materials/FaceBlueTeam/face7",
                                                                        "Materials/FaceBlueTeam/face8",
                                                                        "Materials/FaceBlueTeam/face9",
                                                                        "Materials/FaceBlueTeam/face10"
                                                                     };

    public static string[] MaterialRedTeamFaceString = new string[]{
                                                                        "Materials/FaceRedTeam/face0",
                                                                        "Materials/FaceRedTeam/face1",
                                                                        "Materials/FaceRedTeam/face2",
                                                                        "Materials/FaceRedTeam/face3",
                                                                        "Materials/FaceRedTeam/face4",
                                                                        "Materials/FaceRedTeam/face5",
                                                                        "Materials/FaceRedTeam/face6",
                                                                        "Materials/FaceRedTeam/face7",
                                                                        "Materials/FaceRedTeam/face8",
                                                                        "Materials/FaceRedTeam/face9",
                                                                        "Materials/FaceRedTeam/face10"
                                                                    };

    public static string[] MaterialHairString = new string[]{
                                                                    "Materials/hair/hair0",
                                                                    "Materials/hair/hair1",
                                                                    "Materials/hair/hair2",
                                                                    "Materials/hair/hair3",
                                                                    "Materials/hair/hair4",
                                                                    "Materials/hair/hair5",
                                                                    "Materials/hair/hair6",
                                                                    "Materials/hair/hair7",
                                                                    "Materials/hair/hair8",
                                                                    "Materials/hair/hair9",
                                                                    "Materials/hair/hair10"
                                                                    };

    /// <summary>
    /// Index 0 is the blue team and index 1 the red team, the same order as the goalkeeper array
    /// below.
    /// </summary>
    public static string[] MaterialClothesString = new string[] { 
                                                                    "Materials/CloseBlueTeam", 
                                                                    "Materials/CloseRedTeam"
                                                                    };

    public static string[] MaterialGolaKeeperClothesString = new string[] { 
                                                                    "Materials/CloseBlueTeamGK", 
                                                                    "Materials/CloseRedTeamGK"
                                                                    };
    #endregion

    #region
    /// <summary>
    /// Each equals its array's length: 2 goalkeeper cloth textures, 10 hair textures and 2 number
    /// textures.
    /// </summary>
    public const int GoalKeeperClothNum = 2;
    public const int TextureHairNumber = 10;
    public const int TextureNumberNumber = 2;

    public static string[] TextureFaceString = new string[]{
        "Texture/Face/face_Buffon",
        "Texture/Face/face_Cluo",
        "Texture/Face/face_David",
        "Texture/Face/face_Kaka",
        "Texture/Face/face_Messi",
        "Texture/Face/face_Neymar",
        "Texture/Face/face_Pirlo",
        "Texture/Face/face_Xzhu",
        "Texture/Face/face_Zidane",
        "Texture/Face/face_Zlatan"
    };

    public static string[] TextureGoalKeeperClothString = new string[]{
                                                                      "Texture/Clothes/GoalKeeper/GK1",
                                                                      "Texture/Clothes/GoalKeeper/GK2"
                                                                  };


    /// <summary>
    /// Numbered from 1, so index i holds Hair_ followed by i+1, unlike the hair materials where the
    /// suffix equals the index.
    /// </summary>
    public static string[] TextureHairString = new string[] {
                                                                "Texture/Hair/Hair_1",
                                                                "Texture/Hair/Hair_2",
                                                                "Texture/Hair/Hair_3",
                                                                "Texture/Hair/Hair_4",
                                                                "Texture/Hair/Hair_5",
                                                                "Texture/Hair/Hair_6",
                                                                "Texture/Hair/Hair_7",
                                                                "Texture/Hair/Hair_8",
                                                                "Texture/Hair/Hair_9",
                                                                "Texture/Hair/Hair_10"
                                                        };

    /// <summary>
    /// Index 0 is the white number texture and index 1 the black one.
    /// </summary>
    public static string[] TextureNumberString = new string[] { 
        "Texture/Number/numberWhite",
        "Texture/Number/numberBlack"
    };
    #endregion

    #region
    /// <summary>
    /// Equals the 32 entries in each of the three country arrays below.
    /// </summary>
    public const int CountryFlagCount = 32;
    /// <summary>
    /// Ends with a slash, so appending an entry gives a path without an extra separator.
    /// </summary>
    public static string CountryFlagDir = "UI/CountryFlag/";
    /// <summary>
    /// Grouped five per block, 32 in all, and kept in the same order as CountryFlagString and
    /// CountryNameShortening: index 0 is American, U.S.A. and USA; index 17 is Holland, Netherlands
    /// and NED.
    /// </summary>
    public static string[] ForResourceCountryFlagString = new string[] { 
        "American",
        "Argentina",
        "Australia",
        "Belgium",
        "Bosnia",

        "Brazil",
        "Chile",
        "China",
        "Columbia",
        "Costa Rica",

        "Croatia",
        "Denmark",
        "Ecuador",
        "England",
        "France",
        

        "Germany",
        "Greece",
        "Holland",
        "Honduras",
        "Iran",

        "Ireland",
        "Italy",
        "Japan",
        "Korea",
        "Mexico",

        "Portugal",
        "Russia",
        "Spain",
        "Sweden",
        "Switzerland",
       
        "Ukraine",
        "Uruguay"
    };

    /// <summary>
    /// Display names; they differ from the resource names at some indices, such as 4 (Bosnia and
    /// B.I.H.) and 23 (Korea and South Korea). Reordering one country array without the other two
    /// breaks the pairing.
    /// </summary>
    public static string[] CountryFlagString = new string[] { 
        "U.S.A.",
        "Argentina",
        "Australia",
        "Belgium",
        "B.I.H.",

        "Brazil",
        "Chile",
        "China",
        "Columbia",
        "Costa Rica",

        "Croatia",
        "Denmark",
        "Ecuador",
        "England",
        "France",
        

        "Germany",
        "Greece",
        "Netherlands",
        "Honduras",
        "Iran",

        "Ireland",
        "Italy",
        "Japan",
        "South Korea",
        "Mexico",

        "Portugal",
        "Russia",
        "Spain",
        "Sweden",
        "Switzerland",
       
        "Ukraine",
        "Uruguay"
    };

    /// <summary>
    /// Three-letter codes at the same indices as the two country arrays above, for example index 13
    /// is England and ENG.
    /// </summary>
    public static string[] CountryNameShortening = new string[] { 
        "USA",
        "ARG",
        "AUS",
        "BEL",
        "BIH",

        "BRA",
        "CHI",
        "CHN",
        "COL",
        "CRC",

        "CRO",
        "DEN",
        "ECU",
        "ENG",
        "FRA",
        

        "GER",
        "GRE",
        "NED",
        "HON",
        "IRI",

        "IRL",
        "ITA",
        "JPN",
        "KOR",
        "MEX",

        "POR",
        "RUS",
        "ESP",
        "SWE",
        "SUI",
       
        "UKR",
        "URU"
    };
    #endregion

    #region
    /// <summary>
    /// Equals the 32 entries of ClubFlagString; some names contain spaces, as do some country
    /// names.
    /// </summary>
    public const int ClubFlagCount = 32;
    public static string ClubFlagDir = "UI/TeamFlag/";
    public static string[] ClubFlagString = new string[] {
        "Andalucia Moros",
        "Bavaria Universe",
        "Buenos Aires Candy",
        "California Planets",
        "Canton United",

        "Catalunya College",
        "Elbe Port",
        "Firenze Lilies",
        "Grand Paris",
        "Lisbon Eagles",

        "London Cannon",
        "London Lions",
        "Madrid Crown",
        "Madrid Workers",
        "Manchester Demons",

        "Manchester Moon",
        "Merseyside Birds",
       "Merseyside Toffee",
        "Milan Blue",
        "Milan Red",
        

        "Monte Carlo",
        "Moscow Military",
        "Provence",
        "Rhein Shield",
        "Rhone United",

        "Roma Hawks",
        "Roma Wolves",
        "Ruhr Hornets",
        "Ruhr Miners",
        "Torino Zebra",
       
        "Tricolor Brazilian",
        "Vasco Athletic"
    };

    /// <summary>
    /// Kit texture folders for club and country sides, each ending with a slash like the flag
    /// folders.
    /// </summary>
    public static string ClubTextureDir = "Texture/Clothes/Club/";
    public static string CountryTextureDir = "Texture/Clothes/Country/";
    #endregion
}
