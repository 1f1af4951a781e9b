/*
 * Declares RS, an int-based enum whose named constants identify pieces of text, sorted by name
 * prefixes such as LABEL_, PHRASE_, TTS_ and PLURAL_RULE_. Every member has an explicit number, so
 * no value depends on where the member sits in the list. Values fall into bands: Empty at 0,
 * general keys from 1 to 920, command names from 1000, EPG tags from 1200, installer keys from
 * 2000 and remote-access phrases from 3000. Each of the later bands opens with a member whose name
 * ends in an underscore. Some runs are contiguous enough to compute a key by offset, while gaps
 * and one shared value leave some numbers unnamed and one number doubly named.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows;

namespace RaldeMex
{
	// Enumerable type to hold every phrase we can possibly display.
	public enum RS
	{
		/// <summary>
		/// Empty is 0, the value every enum field starts with. An RS field or array slot that was
		/// never assigned, or default(RS), therefore reads as Empty rather than as a real key.
		/// Keeping 0 apart from all text keys lets an unset value be told apart from a chosen one,
		/// and the first real key starts at 1.
		/// </summary>
		Empty = 0,

		/// <summary>
		/// The general band starts here at 1. Members carry explicit numbers instead of relying on
		/// the compiler's previous-plus-one rule, so inserting a member in the middle of the list
		/// shifts no value after it. A member added without a number would take the preceding
		/// member's value plus one and could land on a number already in use. C# accepts that
		/// without complaint, because enums allow duplicate values.
		/// </summary>
		PHRASE_UnableToCreateSettingsFolderAtLocationBLANK = 1,
		PHRASE_UnableToSaveFileBLANKPleaseCheckPermissions = 2,
		PHRASE_NoTunersHaveBeenDetected = 3,
		PHRASE_PleasePlugInYourTelevisionTuner = 4,
		PHRASE_ThankYou = 5,		
		PHRASE_ISeeTheDeviceNow = 6,
		/// <summary>
		/// TTS_ keys share one numbering with LABEL_ and PHRASE_ keys. At 7, this one sits between
		/// PHRASE_ISeeTheDeviceNow at 6 and PHRASE_LetsGetSetup at 8, so only the name prefix,
		/// never the number, shows which kind of key a value is.
		/// </summary>
		TTS_ThankYouISeeTheDeviceNow = 7,

		PHRASE_LetsGetSetup = 8,
		PHRASE_WhereAreWeNow = 9,
		PHRASE_WhatShallWeSetupFirst = 10,

		LABEL_SignalType_OverTheAir = 11,
		LABEL_SignalType_Satellite = 12,
		LABEL_SignalType_Cable = 13,

		LABEL_Back = 14,

		/// <summary>
		/// Task-name labels are spread across the band rather than grouped. They sit at 15 and 16
		/// here, then at 46, 121, 124, 128, 135, 136, 149, 691 and 711. No range test picks out all
		/// of them; the LABEL_TaskName_ prefix is their only common mark.
		/// </summary>
		LABEL_TaskName_ChannelScan = 15,
		LABEL_TaskName_BackgroundChannelScan = 16,		
		
		PHRASE_ThatsNotGoneWell = 17,
		PHRASE_NoTunersWereAvailableDuringTheTask = 18,
		PHRASE_TheTunerIsNotCurrentlyPluggedIn = 19,
		PHRASE_ThereWasAProblemWithTheTuningParameters = 20,
		PHRASE_ThereWasAHardwareOrDriverRelatedProblemWithTheTuner = 21,

		PHRASE_UnableToLoadFileBLANKPleaseCheckPermissions = 22,

		PHRASE_InfoUnavailable = 23,
		PHRASE_NoShowDescriptionIsAvailable = 24,

		
		// Calendar names		

		LABEL_Sunday = 25,
		/// <summary>
		/// The weekday labels run from 25 to 31, Sunday through Saturday, which is the same order
		/// System.DayOfWeek uses with Sunday as 0. Adding a day number to LABEL_Sunday therefore
		/// lands on the right label: 25 + (int)DayOfWeek.Tuesday, which is 2, gives 27,
		/// LABEL_Tuesday. This holds only while the seven values stay consecutive and in this
		/// order.
		/// </summary>
		LABEL_Monday = 26,
		LABEL_Tuesday = 27,
		LABEL_Wednesday = 28,
		LABEL_Thursday = 29,
		LABEL_Friday = 30,
		LABEL_Saturday = 31,

		/// <summary>
		/// The month labels run from 32 to 43, January through December, so a one-based month
		/// number m, as DateTime.Month gives, maps to 31 + m. Month 12 gives 43, LABEL_December,
		/// and month 1 gives 32. A zero-based index needs 32 + m instead. Mixing up the two forms
		/// lands one month off, and m = 0 with the one-based form reaches 31, LABEL_Saturday.
		/// </summary>
		LABEL_January = 32,
		LABEL_February = 33,
		LABEL_March = 34,
		LABEL_April = 35,
		LABEL_May = 36,
		LABEL_June = 37,
		LABEL_July = 38,
		LABEL_August = 39,
		LABEL_September = 40,
		LABEL_October = 41,
		LABEL_November = 42,
		LABEL_December = 43,

		/// <summary>
		/// Numbering resumes at 44 right after December. The calendar labels are therefore a
		/// contiguous run inside the general band, not a band of their own, and nothing here can be
		/// inserted between them without renumbering.
		/// </summary>
		PHRASE_TheSelectedChannelIsMissingDataOrLongerAvailable = 44,
		PHRASE_NoTunersAreAvailableForChangingTheChannel = 45,

		LABEL_TaskName_ChannelView = 46,

		LABEL_OK = 47,
		LABEL_Cancel = 48,

		/// <summary>
		/// The values 49 and 50 have no member. An int such as 49 can still be cast to RS, because
		/// C# does not limit enum values to declared members. Enum.IsDefined(typeof(RS), 49) is
		/// false, however, and ToString() on that value yields "49" rather than a name.
		/// </summary>
		PLURAL_RULE_SecondsRemaining = 51,
		PHRASE_CalculatingTimeLeft = 52,
		PLURAL_RULE_Channels = 53,
		PLURAL_RULE_ChannelsFound = 54,

		PHRASE_ProblemWhileChangingTheChannel = 55,
		PHRASE_SomethingWentWrongButIDontKnowWhat = 56,
		PHRASE_ChannelGroupWasNotFoundTryRestarting = 57,
		PHRASE_PhysicalLocationWasNotFoundTryRestarting = 58,

		PHRASE_InvalidParametersWereReceivedThisIsProbablyABug = 59,

		PHRASE_WeDidntFindAnyChannels = 60,
		PHRASE_UnrecognisedCommandReceivedProbablyAVersionConflict = 61,
		PHRASE_CRUD_ItemAlreadyExists = 62,
		PHRASE_CRUD_ItemNotFound = 63,
		PHRASE_TheServiceConnectionWasLost = 64,

		LABEL_Scanning = 65,
		LABEL_Skip = 66,

		PHRASE_Cancelling = 67,
		PHRASE_TheServiceHasntRespondedToOurCancellationAttempt = 68,
		LABEL_NoSignal = 69,
		PHRASE_TheServiceMultiplexerIsntWorkingCorrectly = 70,
		LABEL_Connecting = 71,

		LABEL_ServerProblem = 72,
		PHRASE_TheTVServiceHasFailedToStart = 73,
		PHRASE_TheTVServiceApplicationWasntInTheExpectedInstallationLocation = 74,
		PHRASE_TheRemoteTVServiceConnectionCouldNotBeEstablished = 75,
		PHRASE_TheLocalHostTVServiceConnectionCouldNotBeEstablished = 76,

		LABEL_Yes = 77,
		LABEL_No = 78,

		LABEL_ThisComputer = 79,
		LABEL_ConnectToAnotherComputerManually = 80,

		PHRASE_TVSignalsAreOrganisedIntoLocations = 81,
		LABEL_MyHouse = 82,

		PHRASE_ChannelsAreOrganisedBySignalType = 83,

		LABEL_AddAnotherLocation = 84,
		PHRASE_EnterANameForYourNewLocation = 85,
		LABEL_EditTVServerInformation = 86,
		LABEL_TVServerInformation = 87,
		LABEL_ServerName = 88,
		LABEL_ServerURI = 89,
		LABEL_DeleteList = 90,

		LABEL_PhysicalLocationName = 91,
		LABEL_RenameThisPhysicalLocation = 92,
		LABEL_DeleteThisPhysicalLocation = 93,
		LABEL_DeleteBLANK = 94,
		PHRASE_AreYouSureYouWantToDeleteBLANK = 95,

		LABEL_Create = 96,
		PHRASE_ChangeTheCurrentBroadcastLocation = 97,

		PHRASE_NoChannelsAreConfigured = 98,
		PHRASE_ChannelsHaveBeenUpdated = 99,
		PLURAL_RULE_NewChannelsHaveBeenAdded = 100,
		/// <summary>
		/// PLURAL_RULE_NewChannelsHaveBeenAdded is 100, this key is 102 and the next member is 104,
		/// so 101 and 103 are unassigned. Like every gap in this enum, they stay free only as long
		/// as each later member keeps its explicit number.
		/// </summary>
		PLURAL_RULE_OldChannelsCanBeRemoved = 102,
		PHRASE_IsItOKToDeleteTheObsoleteChannels = 104,

		/// <summary>
		/// The nine audio-channel labels occupy 105 to 113 in one unbroken run: All comes first at
		/// 105, followed by the eight speaker positions. An offset from LABEL_AudioChannelName_All
		/// works only within that run of nine.
		/// </summary>
		LABEL_AudioChannelName_All = 105,
		LABEL_AudioChannelName_FrontLeft = 106,
		LABEL_AudioChannelName_FrontRight = 107,
		LABEL_AudioChannelName_Center = 108,
		LABEL_AudioChannelName_LFE = 109,
		LABEL_AudioChannelName_BackLeft = 110,
		LABEL_AudioChannelName_BackRight = 111,
		LABEL_AudioChannelName_SideLeft = 112,
		LABEL_AudioChannelName_SideRight = 113,

		PHRASE_TheServicePhysicalLocationHasChangedSoPlaybackStopped = 114,

		/// <summary>
		/// 115 has no member, so LABEL_ScanForChannels follows the playback-stopped phrase at 114
		/// with 116. Casting 115 to RS gives an unnamed value.
		/// </summary>
		LABEL_ScanForChannels = 116,

		TTS_BackButton = 117,

		PHRASE_TheRequestedFileIsNoLongerAvailableOrCouldNotBeOpened = 118,
		PHRASE_TheRequestedURLCouldNotBeOpened = 119,
		PHRASE_ThereIsAProblemWithTheFileFormat = 120,
		LABEL_TaskName_XmlTVImport = 121,
		PHRASE_YouNeedToBeLoggedInAsAsYourselfOrAnAdminToChangeThings = 122,

		PHRASE_ChannelListWasNotFoundTryRestarting = 123,
		LABEL_TaskName_EpgUpdate = 124,

		PHRASE_UserShowConfigWasNotFoundTryRestarting = 125,

		PHRASE_VideoProgramEncountered = 126,
		PHRASE_TheVideoStreamHasDataErrors = 127,

		LABEL_TaskName_Recording = 128,

		PHRASE_TheresAProblemWithTheNetworkSourceUrlHttpStatusCodeBLANK = 129,
		PHRASE_TheresAProblemWithTheNetworkSourceXmlTVHttpStatusCodeBLANK = 130,

		PHRASE_ConflictEncountered = 131,
		PHRASE_ChangingChannelWillInterruptTheFollowingThings = 132,
		LABEL_DoItAnyway = 133,

		LABEL_TryFindAServerOnMyNetwork = 134,

		LABEL_TaskName_NetworkSourceChannelUpdate = 135,
		LABEL_TaskName_LibraryItem = 136,
		PHRASE_LibraryItemWasNotFound = 137,

		PHRASE_PleaseActivateYourSupporterInfoUnderSetup = 138,

		PHRASE_TheresAProblemOpeningARequiredFileCheckAppDataPermissions = 139,

		/// <summary>
		/// The seven activation phrases fill 140 to 146 without a gap, and the two update phrases
		/// follow at 147 and 148. Each group is a closed run, and any new activation phrase has to
		/// take a number outside it.
		/// </summary>
		PHRASE_Activation_RemoteServerProblem = 140,
		PHRASE_Activation_LocalHashProblem = 141,
		PHRASE_Activation_PleaseEnterAValidEmailAddress = 142,
		PHRASE_Activation_WeCouldntFindYourEmail = 143,
		PHRASE_Activation_StripePaymentNotCleared = 144,
		PHRASE_Activation_PayPalPaymentNotCleared = 145,
		PHRASE_Activation_NoPaymentOnFile = 146,

		PHRASE_Update_RemoteServerProblem = 147,
		PHRASE_Update_SetupFileNotFound = 148,

		LABEL_TaskName_SignalTest = 149,

		PHRASE_UserRecordWasNotFoundTryRestarting = 150,

		LABEL_AUserNameIsRequired = 151,
		LABEL_TheUserNameAlreadyExistsUnderADifferentAccount = 152,
		PHRASE_YouNeedToLogInBeforeYouCanDoStuff = 153,
		/// <summary>
		/// The four login-error phrases are contiguous from 154 to 157, directly after
		/// PHRASE_YouNeedToLogInBeforeYouCanDoStuff at 153. LABEL_Delete then takes 158.
		/// </summary>
		PHRASE_LoginError_InvalidUserSpecified = 154,
		PHRASE_LoginError_InvalidPassword = 155,
		PHRASE_LoginError_TooManyAttempts = 156,
		PHRASE_LoginError_APasswordNeedsToBeSetUpForWANConnections = 157,

		LABEL_Delete = 158,

		PHRASE_YourUserSessionWasNotFoundYouMightNeedToLogInAgain = 159,
		PHRASE_TVIsNotAllowedAtTheMoment = 160,
		PHRASE_ThisShowIsRatedAsUnsuitable = 161,

		LABEL_LaunchUpdater = 162,
		LABEL_Ignore = 163,
		LABEL_UpdateServer = 164,
		LABEL_ThisWillAttemptToTransferTheLatestVersionToYourServer = 165,
		LABEL_BeginUpdate = 166,

		LABEL_NetworkSourceProblem = 167,

		LABEL_AudioChannels_Mono = 168,
		LABEL_AudioChannels_Stereo = 169,
		LABEL_AudioChannels_Surround = 170,
		LABEL_UnknownShow = 171,

		/// <summary>
		/// Low, Regular and Highest are 172, 173 and 174. There is no free number between them or
		/// after them, because 175 is already LABEL_NewRecordings.
		/// </summary>
		LABEL_Priority_Low = 172,
		LABEL_Priority_Regular = 173,
		LABEL_Priority_Highest = 174,

		LABEL_NewRecordings = 175,
		LABEL_Schedule = 176,
		LABEL_Problems = 177,
		LABEL_Deleted = 178,
		LABEL_PasswordOrPIN = 179,
		LABEL_LoggingIn = 180,

		TTS_PleaseSelectYourUserAccount = 181,
		/// <summary>
		/// The VERBOSE_ and SUCCINCT_ forms of the same prompt sit on adjacent numbers, 182 and
		/// 183. TTS_PleaseSelectYourUserAccount at 181 has no such pair.
		/// </summary>
		TTS_VERBOSE_TheLoginScreenIsOpen = 182,
		TTS_SUCCINCT_TheLoginScreenIsOpen = 183,		
		PHRASE_PleaseLogInFirst = 184,

		PHRASE_WhosWatching = 185,

		TTS_OptionNumberBLANK = 186,
		/// <summary>
		/// The numbered prompts come in one run per direction. Highlighted has three entries at 187
		/// to 189; Left, Right, Up and Down have four each, starting at 190, 194, 198 and 202.
		/// Within a run, variant n of Left is 189 + n. Because Highlighted has only three, 190
		/// already belongs to Left1, so a variant number has to stay within the length of its own
		/// run.
		/// </summary>
		TTS_BLANKIsHighlighted1 = 187,
		TTS_BLANKIsHighlighted2 = 188,
		TTS_BLANKIsHighlighted3 = 189,
		TTS_BLANKIsLeft1 = 190,
		TTS_BLANKIsLeft2 = 191,
		TTS_BLANKIsLeft3 = 192,
		TTS_BLANKIsLeft4 = 193,
		TTS_BLANKIsRight1 = 194,
		TTS_BLANKIsRight2 = 195,
		TTS_BLANKIsRight3 = 196,
		TTS_BLANKIsRight4 = 197,
		TTS_BLANKIsUp1 = 198,
		TTS_BLANKIsUp2 = 199,
		TTS_BLANKIsUp3 = 200,
		TTS_BLANKIsUp4 = 201,
		TTS_BLANKIsDown1 = 202,
		TTS_BLANKIsDown2 = 203,
		TTS_BLANKIsDown3 = 204,
		TTS_BLANKIsDown4 = 205,
		TTS_Or = 206,
		TTS_CurrentlyBLANK = 207,
		

		TTS_MenuIsOpen = 208,
		TTS_ToggleForBLANK = 209,
		TTS_ChannelButtonForBLANK = 210,

		LABEL_Search = 211,

		/// <summary>
		/// Hours and minutes each come as a Full and Abbreviated pair, at 212 and 213 and at 214
		/// and 215. Seconds are much later, at 648 and 649. No single stride steps from one time
		/// unit to the next.
		/// </summary>
		PLURAL_RULE_HoursFull = 212,
		PLURAL_RULE_HoursAbbreviated = 213,
		PLURAL_RULE_MinutesFull = 214,
		PLURAL_RULE_MinutesAbbreviated = 215,
		PLURAL_RULE_MinutesRemaining = 216,
		LABEL_AFewSecondsLeft = 217,
		LABEL_ShowState_Conflict = 218,

		LABEL_ShowState_Record = 219,
		LABEL_ShowState_Watch = 220,
		LABEL_UnnamedList = 221,
		TTS_EditBLANK = 222,
		LABEL_AllChannels = 223,

		LABEL_GoodChannels = 224,
		LABEL_AddNewList = 225,
		LABEL_ListName = 226,
		LABEL_Owner = 227,

		LABEL_Nobody = 228,
		/// <summary>
		/// The four sort labels at 229 to 232 pair ascending and descending, first by number and
		/// then by name. Date sorting sits at 744 and 745 and manual sorting at 825, so the sort
		/// keys do not form one contiguous run.
		/// </summary>
		LABEL_Sort_NumbersAsc = 229,
		LABEL_Sort_NumbersDesc = 230,
		LABEL_Sort_NamesAsc = 231,
		LABEL_Sort_NamesDesc = 232,

		LABEL_SortBy = 233,
		LABEL_ListSorting = 234,
		LABEL_Share = 235,
		TTS_ShareWithOtherUsers = 236,
		LABEL_QuickFilter = 237,
		/// <summary>
		/// The channel-filter labels run from 238 to 242. LABEL_ChannelFilterName_UnTickEncrypted
		/// sits far away at 699, so a range check over 238 to 242 misses it.
		/// </summary>
		LABEL_ChannelFilterName_TickAll = 238,
		LABEL_ChannelFilterName_UnTickAll = 239,
		LABEL_ChannelFilterName_TickTV = 240,
		LABEL_ChannelFilterName_TickRadio = 241,
		LABEL_ChannelFilterName_TickBestQuality = 242,

		PLURAL_RULE_ChannelsAdded = 243,
		PLURAL_RULE_ChannelsRemoved = 244,
		LABEL_NoChangesNecessary = 245,

		LABEL_Now = 246,
		LABEL_Next = 247,
		LABEL_Tonight = 248,
		LABEL_Tomorrow = 249,
		LABEL_Today = 250,

		LABEL_ListMenu = 251,
		TTS_PressRightToAccessTheListMenu = 252,
		PLURAL_RULE_Results = 253,
		LABEL_BLANKofBLANK = 254,
		LABEL_Searching = 255,

		PLURAL_RULE_Shows = 256,

		LABEL_NoResults = 257,
		LABEL_ShowState_AlreadyRecorded_PastTense = 258,
		LABEL_CustomTime = 259,

		PHRASE_BLANKIsCurrentlyAssignedToBLANKYouCanChangeIt = 260,
		LABEL_Change = 261,
		PHRASE_PressTheBLANKButtonToAssign = 262,
		LABEL_Keep = 263,
		PHRASE_BLANKWillBeAssignedToBLANK = 264,
		PHRASE_WarningThisKeyIsAssignedToBLANK = 265,
		LABEL_AddNew = 266,

		LABEL_RestoreDefaults = 267,

		TTS_CurrentlyEmpty = 268,
		TTS_TextField = 269,

		PLURAL_RULE_LettersLong = 270,

		LABEL_ClosedCaptions = 271,		
		/// <summary>
		/// 272 has no member, so LABEL_Off follows LABEL_ClosedCaptions at 271 with 273. The
		/// media-control labels then run on without gaps up to 278.
		/// </summary>
		LABEL_Off = 273,
		LABEL_Play = 274,
		LABEL_Pause = 275,
		LABEL_Mute = 276,
		LABEL_SkipBack = 277,
		LABEL_SkipForward = 278,

		TTS_StoppingTheScan = 279,
		TTS_NoChannelsYet = 280,
		PLURAL_RULE_ChannelsSoFar = 281,

		/// <summary>
		/// The nine scan-progress variants are contiguous, so variant n, for n from 1 to 9, is 281
		/// + n: 281 + 5 gives 286, TTS_ScanProgressVariant5. Picking one with a zero-based index i
		/// needs 282 + i. An index of 9 or more runs into 291,
		/// TTS_ChannelsAreCurrentlyBeingScannedIn.
		/// </summary>
		TTS_ScanProgressVariant1 = 282,
		TTS_ScanProgressVariant2 = 283,
		TTS_ScanProgressVariant3 = 284,
		TTS_ScanProgressVariant4 = 285,
		TTS_ScanProgressVariant5 = 286,
		TTS_ScanProgressVariant6 = 287,
		TTS_ScanProgressVariant7 = 288,
		TTS_ScanProgressVariant8 = 289,
		TTS_ScanProgressVariant9 = 290,

		TTS_ChannelsAreCurrentlyBeingScannedIn = 291,
		
		
		LABEL_ShowTimes = 292,
		LABEL_SeriesOptions = 293,
		LABEL_ShowTitle = 294,
		LABEL_RecordingFromTime = 295,
		LABEL_RecordingEndTime = 296,
		LABEL_CreateRecording = 297,
		LABEL_ShowPriority = 298,
		LABEL_RecordSeries = 299,
		LABEL_KeepAllRecordings = 300,
		LABEL_NumberOfRecordingsToKeep = 301,
		PHRASE_ShouldBeANumber = 302,

		LABEL_AnyChannelAndTime = 303,
		LABEL_Saving = 304,
		/// <summary>
		/// The show-state labels are scattered. Conflict, Record and Watch sit at 218 to 220,
		/// AlreadyRecorded_PastTense at 258, the Pending and outcome states at 305 to 308, and
		/// AlreadyRecorded_PresentTense at 632. Only the LABEL_ShowState_ prefix groups them.
		/// </summary>
		LABEL_ShowState_RecordPending = 305,
		LABEL_ShowState_WatchPending = 306,
		LABEL_ShowState_RecordedOK = 307,
		LABEL_ShowState_RecordingProblem = 308,

		LABEL_OtherThingsDuringThisTimeslot = 309,
		LABEL_BLANKPriority = 310,

		LABEL_NotRecordingSeries = 311,

		TTS_MainMenuBar = 312,
		LABEL_TV = 313,
		LABEL_Library = 314,
		LABEL_Setup = 315,
		LABEL_AudioAndVideoSettings = 316,
		LABEL_ChangeBroadcastLocation = 317,
		LABEL_AlwaysOnTopToggle = 318,

		LABEL_Minimize = 319,
		LABEL_Maximize = 320,
		LABEL_Exit = 321,

		LABEL_CloseAudioAndVideoSettings = 322,
		TTS_PressOKToToggleOff = 323,
		TTS_PressOKToToggleOn = 324,

		LABEL_On = 325,
		TTS_Done = 326,
		TTS_PressUpOrDownToChangeOrOKtoExit = 327,
		TTS_PressLeftOrRightToChangeOrOKtoExit = 328,
		TTS_BalanceCentered = 329,
		TTS_BalanceLeftBLANK = 330,
		TTS_BalanceRightBLANK = 331,

		TTS_VolumeForBLANK = 332,
		TTS_MuteForBLANK = 333,
		TTS_BalanceForBLANK = 334,

		TTS_AudioChannelMenu = 335,
		LABEL_Volume = 336,
		LABEL_GlobalVolume = 337,
		/// <summary>
		/// Each of these three volume controls has a TTS_ key and a LABEL_ key on adjacent numbers,
		/// with the TTS_ key first: 338 and 339, 340 and 341, 342 and 343. LABEL_GlobalVolume at
		/// 337 has no TTS_ partner.
		/// </summary>
		TTS_ProgrameVolume = 338,
		LABEL_ProgrammeVolume = 339,
		TTS_AudioDescriptionsVolume = 340,
		LABEL_AudioDescriptionsVolume = 341,
		TTS_TextToSpeechVolume = 342,
		LABEL_TextToSpeechVolume = 343,

		LABEL_Audio = 344,
		LABEL_Video = 345,
		LABEL_Default = 346,
		LABEL_ProgramAudioSelection = 347,
		LABEL_TextToSpeechModeIsBLANK = 348,
		/// <summary>
		/// The three text-to-speech modes take 349 to 351 directly after
		/// LABEL_TextToSpeechModeIsBLANK at 348. The matching TTS_ mode announcements follow in a
		/// different order, at 354 to 356.
		/// </summary>
		LABEL_TextToSpeechMode_DuringSetupOnly = 349,
		LABEL_TextToSpeechMode_SuccintMode = 350,
		LABEL_TextToSpeechMode_VerboseMode = 351,
		TTS_TextToSpeechToggleCurrentlyBLANK = 352,
		TTS_TurningVoiceOff = 353,
		TTS_VerboseVoiceModeOn = 354,
		TTS_SuccinctVoiceModeOn = 355,
		TTS_SetupOnlyVoiceModeOn = 356,
		TTS_SpeakerChannelSelectionCurrentlyBLANK = 357,
		TTS_CurrentlyMuted = 358,
		TTS_CurrentlyUnMuted = 359,
		LABEL_ConfigureASpeaker = 360,

		TTS_SpeakerSelectionMenu = 361,

		LABEL_Current = 362,

		LABEL_Guide = 363,

		PHRASE_AndBLANKMore = 364,

		LABEL_NotConnected = 365,
		PHRASE_WaitingOnChannelImport = 366,

		LABEL_FindChannel = 367,

		TTS_TheTVGuideIsOpen = 368,
		TTS_TheTVGuideScreen = 369,

		TTS_TheLibraryScreenIsOpen = 370,
		TTS_TheLibraryScreen = 371,

		/// <summary>
		/// Each library item status has a base label followed by a _Help label on the next number,
		/// for example 380 and 381 for WasNotRunning. Some statuses split the help into
		/// _PresentTense and _PastTense, which take the next two numbers: 375 and 376 follow 374.
		/// Later statuses keep the same base-then-help pairing at 611 and 612, 768 and 769, and 839
		/// and 840. The one exception is TrialExpired further down.
		/// </summary>
		LABEL_LibraryItemStatus_Success = 372,
		LABEL_LibraryItemStatus_Pending = 373,
		LABEL_LibraryItemStatus_Conflict_AvailableTunersExceeded = 374,
		LABEL_LibraryItemStatus_Conflict_AvailableTunersExceeded_Help_PresentTense = 375,
		LABEL_LibraryItemStatus_Conflict_AvailableTunersExceeded_Help_PastTense = 376,
		LABEL_LibraryItemStatus_Conflict_NetworkSourceStreamsExceeded = 377,
		LABEL_LibraryItemStatus_Conflict_NetworkSourceStreamsExceeded_Help_PresentTense = 378,
		LABEL_LibraryItemStatus_Conflict_NetworkSourceStreamsExceeded_Help_PastTense = 379,

		LABEL_LibraryItemStatus_Error_WasNotRunning = 380,
		LABEL_LibraryItemStatus_Error_WasNotRunning_Help = 381,		
		LABEL_LibraryItemStatus_Error_UserInterrupted = 382,
		LABEL_LibraryItemStatus_Error_UserInterrupted_Help = 383,
		LABEL_LibraryItemStatus_Error_ChannelUnavailable = 384,
		LABEL_LibraryItemStatus_Error_ChannelUnavailable_Help = 385,
		LABEL_LibraryItemStatus_Error_HardwareOrNetworkUnavailable = 386,
		LABEL_LibraryItemStatus_Error_HardwareOrNetworkUnavailable_Help_PresentTense = 387,
		LABEL_LibraryItemStatus_Error_HardwareOrNetworkUnavailable_Help_PastTense = 388,
		LABEL_LibraryItemStatus_Error_HardwareFailure = 389,
		LABEL_LibraryItemStatus_Error_HardwareFailure_Help = 390,
		LABEL_LibraryItemStatus_Error_InvalidTuningParameters = 391,
		LABEL_LibraryItemStatus_Error_InvalidTuningParameters_Help = 392,
		LABEL_LibraryItemStatus_Error_CantCreateFile = 393,
		LABEL_LibraryItemStatus_Error_CantCreateFile_Help = 394,
		LABEL_LibraryItemStatus_Error_MissedTheStart = 395,
		LABEL_LibraryItemStatus_Error_MissedTheStart_Help = 396,
		LABEL_LibraryItemStatus_Error_Unknown = 397,
		LABEL_LibraryItemStatus_Error_Unknown_Help = 398,
		LABEL_InProgress = 399,

		TTS_TaskBLANKIsComplete = 400,

		LABEL_DisplayDriverProblem = 401,
		PHRASE_DisplayDriverProblem = 402,

		LABEL_ChangeChannelNow = 403,
		LABEL_VersionBLANKIsAvailable = 404,
		TTS_AudioSettingsClosed = 405,

		LABEL_FindATunerOnMyNetworkInstead = 406,
		LABEL_SatelliteDishSetup = 407,
		PHRASE_SatelliteDishSetup = 408,
		LABEL_SatelliteLOF = 409,
		LABEL_None = 410,
		LABEL_Switch = 411,
		LABEL_22kHzTone = 412,
		LABEL_MotorType_PositionNumber = 413,
		LABEL_MotorType_OrbitalPosition = 414,
		LABEL_SatelliteMotor = 415,
		PHRASE_ThisFieldShouldBeInTheFormOfBLANK = 416,
		LABEL_Longitude = 417,
		LABEL_Latitude = 418,
		LABEL_Orbit = 419,

		LABEL_ManageServiceConnections = 420,

		TTS_TheSetupScreenIsOpen = 421,
		TTS_TheSetupScreen = 422,
		LABEL_Settings = 423,
		PHRASE_WhatWouldYouLikeToSetUp = 424,
		LABEL_ChannelsAndUsers = 425,
		PHRASE_ChannelsAndUsers_Help = 426,
		PHRASE_WhichTVServerAreWeEditing = 427,
		LABEL_ColorsAndUI = 428,
		PHRASE_PickYourStyle = 429,
		PHRASE_ColorsAndUI_Help = 430,
		LABEL_HotkeysAndRemotes = 431,
		PHRASE_HotkeysAndRemotes_Help = 432,
		LABEL_LocalTVServer = 433,
		PHRASE_HowDoYouWantToUseBLANKOnThisDevice = 434, // "How do you want to use BLANK on this device?",
		PHRASE_LocalTVServer_Help = 435,
		LABEL_Support = 436,
		PHRASE_MySupporterStatus = 437,
		PHRASE_Support_Help = 438,
		LABEL_CheckForUpdate = 439,
		PHRASE_CheckForUpdate_Help = 440,

		PHRASE_DiscoveredServersWillBeListedBelow = 441,
		LABEL_ListeningForServers = 442,
		PHRASE_DiscoveredServersAreBelowSelectOneToUse = 443,
		PHRASE_ServerDiscovery_Help = 444,

		PHRASE_ListeningForServersOnYourLocalNetwork = 445,
		PHRASE_ConnectToTVServer_Help = 446,
		PHRASE_UserEditor_Help = 447,
		LABEL_BroadcastLocations = 448,
		LABEL_UserAccounts = 449,
		PHRASE_UserAccounts_Help = 450,
		LABEL_AddAUser = 451,

		LABEL_NetworkSources = 452,
		PHRASE_NetworkSources_Help = 453,
		LABEL_AddANetworkSource = 454,
		PHRASE_NetworkSourceEditorIntro = 455,
		LABEL_ServerConnectionSettings = 456,
		PHRASE_ServerConnectionSettings_Help = 457,

		LABEL_AddASatellite = 458,
		LABEL_Rescan = 459,
		TTS_BLANKRescan = 460,
		TTS_BLANKSignalTest = 461,
		LABEL_ChannelsURL = 462,
		LABEL_EPGDataURL = 463,
		LABEL_LimitConcurrentNetworkStreams = 464,
		LABEL_MaximumConcurrentStreams = 465,
		LABEL_EditThisNetworkSource = 466,
		LABEL_DeleteThisNetworkSource = 467,
		LABEL_AccountName = 468,
		LABEL_ThisPersonCanChangeSettings = 469,
		LABEL_ParentalRatingLimit = 470,
		LABEL_SchedulingPriority = 471,
		LABEL_TimeOfDayLimits = 472,
		LABEL_AddNewTimeLimit = 473,
		LABEL_SetATimeLimit = 474,
		LABEL_StartTime = 475,
		LABEL_StopTime = 476,
		LABEL_ChooseWhichDaysHaveThisLimit = 477,

		PHRASE_PleaseSelectAtLeastOneWeekday = 478,
		PHRASE_TheHourShouldBeBetween0and24 = 479,
		PHRASE_TheMinuteShouldBeBetween0and60 = 480,

		LABEL_NoTimeOfDayLimitsSet = 481,
		LABEL_Remove = 482,

		PHRASE_ProblemLoadingLocalServerSettingsBLANK = 483,
		/// <summary>
		/// The three reach options sit at 484 to 486. LABEL_ServerBehavior at 487 then separates
		/// them from the two launch-mode options at 489 and 490.
		/// </summary>
		LABEL_RunOnlyFromThisComputer = 484,
		LABEL_RunFromOtherComputersOnLAN = 485,
		LABEL_RunFromOtherComputersOnWAN = 486,
		LABEL_ServerBehavior = 487,
		PHRASE_ServerBehavior_Help = 488,
		LABEL_RunOnlyWhenILaunchTheApp = 489,
		LABEL_InstallAsABackgroundService = 490,
		LABEL_ApplyChanges = 491,

		PHRASE_TheTVServerCouldNotBeStopped = 492,

		LABEL_ActivateBLANK = 493, // Activate using email address BLANK
		LABEL_SupporterStatus_Validated = 494,
		LABEL_SupporterStatus_BadHash = 495,
		LABEL_SupporterStatus_DetailsMissing = 496,
		LABEL_MySupporterEmailAddress = 497,
		LABEL_Activate = 498,
		LABEL_EmailSupport = 499,
		PHRASE_EmailSupportInstructions = 500,
		PHRASE_TheBackgroundServiceIsNotActivated = 501,
		LABEL_CopyActivationToServer = 502,

		LABEL_UpToDate = 503, // You are up to date
		PHRASE_YoureOnTheLatestBuildBLANKAlready = 504, // You're on the latest build (7) already!
		LABEL_CheckingForUpdate = 505,
		LABEL_ColorBLANK = 506,
		LABEL_InvalidColorValue = 507,
		LABEL_TextSize = 508, // Text Size
		PHRASE_TextSizeError = 509,
		LABEL_NiceColors = 510,
		PHRASE_WhereAreWeNow_Help = 511,
		LABEL_ChangePassword = 512, // Change your password
		LABEL_SetAPasswordOrPIN = 513, // Set a password or PIN
		LABEL_Resume = 514,
		LABEL_UnDelete = 515, // Un-deleted a library item
		LABEL_ShowSettings = 516, // Show Settings
		LABEL_SignalQuality_Good = 517, // The signal quality is good
		LABEL_SignalQuality_DataLoss = 518, // Signal quality is sufficient but some packet loss may be present
		LABEL_SignalQuality_None = 519, // There is no signal with broadcast data
		LABEL_SignalQuality = 520, // Signal Quality
		LABEL_SignalStrength = 521, // Signal Strength
		LABEL_SignalStrength_Strong = 522, // Strong
		LABEL_SignalStrength_Good = 523, // Good
		LABEL_SignalStrength_Moderate = 524, // Moderate (might be interrupted)
		LABEL_SignalStrength_Weak = 525, // Weak (may cause problems)
		LABEL_SignalStrength_None = 526, // No signal
		LABEL_SignalStrength_TooStrong = 527, // Too strong (might damage hardware)
		LABEL_SignalType = 528, // Signal Type
		LABEL_FrequencyList = 529, // Frequency List
		LABEL_TestingFrequency = 530, // Testing Frequency
		LABEL_TunerDevice = 531, // Tuner Device
		PHRASE_RunningASignalTestOnBLANKWillInterruptTheFollowing = 532, // Running a signal test on BLANK will interrupt the following
		LABEL_TheTunerIsBusy = 533, // The tuner is busy
		LABEL_TunerState = 534, // Tuner State
		LABEL_TunerState_Unplugged = 535, // Unplugged
		LABEL_TunerState_DriverStalled = 536, // Driver Stalled
		LABEL_TunerState_SignalLocked = 537, // Signal Locked
		LABEL_TunerState_SignalOpen = 538, // Open
		LABEL_TunerState_SignalOpening = 539, // Opening
		PHRASE_TheBLANKTunerHasTheFollowingKnownDriverBugs = 540, // The XXX tuner has the following known driver bugs
		/// <summary>
		/// The tuner-bug labels begin at 541 to 543. The rest sit at 633, 647, 728, 793, 814, 823
		/// and 824, so they share a prefix but not a range.
		/// </summary>
		LABEL_TunerBug_CantCloseGracefully = 541, // Can't close gracefully
		LABEL_TunerBug_CannotLockOnFirstTune = 542, // Can't lock on first tune
		LABEL_TunerBug_SignalLevelChecksCorruptVideo = 543, // Signal level checks can corrupt video
		PHRASE_NoTunersAreAvailableForTheSelectedTypeOfFrequency = 544, // No tuners are available for the selected type of frequency
		TTS_BLANKIsOpen = 545, // audio settings is open
		LABEL_UILanguage = 546, // UI Language
		LABEL_TVAudioLanguage = 547, // TV Audio Language
		LABEL_Use12HourClock = 548, // Use a 12 hour clock
		PHRASE_TheEndTimeNeedsToBeAfterTheStartingTime = 549, // The end time needs to be after the starting time
		PHRASE_AShowTitleIsRequired = 550, // A show title is required
		LABEL_LibrarySettings = 551, //Library settings
		PHRASE_LibrarySettings_Help = 552,
		LABEL_EditLibraryAndRecordingSettings = 553,
		LABEL_DeleteAll = 554,
		LABEL_ExpungeAll = 555,
		LABEL_Expunge = 556,
		PHRASE_AreYouSureYouWantToDeleteEverythingInBLANK = 557,
		PHRASE_AreYouSureYouWantToExpungeBLANK = 558,
		PHRASE_AreYouSureYouWantToExpungeAllDeletedItems = 559,
		/// <summary>
		/// Numbering jumps from 559 to 600 here, which leaves 560 to 599 with no member. From 600
		/// the band counts up by one again.
		/// </summary>
		LABEL_DeletedRecordingsRetentionPeriod = 600, // Deleted Recordings retention period
		/// <summary>
		/// PLURAL_RULE_Days at 601 and PLURAL_RULE_DaysLeft at 851 are separate keys with no
		/// numeric relation. One cannot be derived from the other.
		/// </summary>
		PLURAL_RULE_Days = 601,
		LABEL_RecordingFolder = 602,
		LABEL_TimeshiftFolder = 603,
		PHRASE_ConnectionsFromTheInternetAreNotAllowedToUseThisFeature = 604,
		PHRASE_TheRequestedFolderOrFileIsNotAvailable = 605,
		LABEL_ParentFolder = 606,
		PHRASE_ScheduledToBeDeletedInBLANK = 607,
		LABEL_AFewMoments = 608,
		LABEL_EditChannelNumbers = 609,
		LABEL_ChannelNumber = 610,
		LABEL_LibraryItemStatus_Error_NotEnoughDiskSpace = 611,
		LABEL_LibraryItemStatus_Error_NotEnoughDiskSpace_Help = 612,
		LABEL_RecordingSpaceAvailable = 613,

		LABEL_LowDiskSpace = 614,
		PHRASE_DiskSpaceIsGettingLowYouShouldDeleteSomeThings = 615,

		LABEL_Unavailable = 616,
		LABEL_Frequency = 617,

		LABEL_TimePadding = 618,
		/// <summary>
		/// The five padding switches at 619 to 623 run Global, Channel, NetworkSource, Series,
		/// Custom. The five RecordPaddingApplied labels at 627 to 631 run the other way:
		/// LibraryItem, ShowConfig, Channel, NetworkSource, Global. An offset that maps one list
		/// onto the other fails for that reason.
		/// </summary>
		LABEL_EnableGlobalPadding = 619,
		LABEL_EnableChannelPadding = 620,
		LABEL_EnableNetworkSourcePadding = 621,
		LABEL_EnableSeriesPadding = 622,
		LABEL_EnableCustomPadding = 623,
		LABEL_MinutesEarly = 624,
		LABEL_MinutesLate = 625,
		PHRASE_PaddingHelp = 626,
		LABEL_RecordPaddingApplied_LibraryItem = 627,
		LABEL_RecordPaddingApplied_ShowConfig = 628,
		LABEL_RecordPaddingApplied_Channel = 629,
		LABEL_RecordPaddingApplied_NetworkSource = 630,
		LABEL_RecordPaddingApplied_Global = 631,
		LABEL_ShowState_AlreadyRecorded_PresentTense = 632,
		LABEL_TunerBug_DoesNotFlushBufferAfterTune = 633,
		LABEL_AssignedToTuner = 634,
		LABEL_NoChannelsOrTimesConfigured = 635,
		LABEL_NotSet = 636,
		/// <summary>
		/// The six parental-rating labels are contiguous from 637 to 642, in the order G, PG, M,
		/// MA, AV, R, directly after LABEL_NotSet at 636. Inserting another rating inside the run
		/// would mean renumbering the labels that follow it.
		/// </summary>
		LABEL_ParentalRating_G = 637,
		LABEL_ParentalRating_PG = 638,
		LABEL_ParentalRating_M = 639,
		LABEL_ParentalRating_MA = 640,
		LABEL_ParentalRating_AV = 641,
		LABEL_ParentalRating_R = 642,
		LABEL_Tweaks = 643,
		LABEL_Tweak_ShowPreviewOnChannelChange = 644,
		LABEL_Tweak_KeepWindow16x9 = 645,
		PHRASE_BLANKEndsBLANK = 646,
		LABEL_TunerBug_CannotSendFullMultiplex = 647,
		/// <summary>
		/// The seconds pair joins the hours and minutes pairs declared near 212. Full comes before
		/// Abbreviated here as well.
		/// </summary>
		PLURAL_RULE_SecondsFull = 648,
		PLURAL_RULE_SecondsAbbreviated = 649,
		PHRASE_PleaseWaitWhileWeUpdateTheServer = 650,
		PHRASE_TheServerHasBeenUpdatedSuccessfully = 651,
		PHRASE_ChannelListNotSavedDoYouWanToSaveIt = 652,
		LABEL_ChannelName = 653,
		LABEL_UseHardwareDecoding = 654,
		LABEL_UseHighQualityDeinterlacing = 655,
		PHRASE_DrivingToBLANK = 656,
		PHRASE_TheFileIsCurrentlyInUseButWillExpungeLater = 657,
		TTS_PlayerPosition = 658,
		LABEL_CreateALibraryCollection = 659,
		PHRASE_CreateALibraryCollection_Help = 660,
		LABEL_EditLibraryCollection = 661,
		LABEL_CreateAWishList = 662,
		PHRASE_CreateAWishList_Help = 663,
		LABEL_EditWishList = 664,
		LABEL_CreateARecording = 665,
		PHRASE_CreateARecording_Help = 666,
		LABEL_LibraryCollectionName = 667,
		LABEL_LibraryCollectionFolders = 668,
		LABEL_AddAFolder = 669,
		LABEL_RemoveBLANK = 670,
		PHRASE_EnterANameForYourLibraryCollection = 671,
		PHRASE_AnotherLibraryCollectionIsAlreadyUsingThisName = 672,
		PHRASE_EnterANameForYourWishList = 673,
		PHRASE_AnotherWishListIsAlreadyUsingThisName = 674,
		LABEL_WishListName = 675,
		LABEL_WishListSearchTerms = 676,
		PHRASE_WishListSearchTerms_Example = 677,
		PHRASE_WishListSearchTermBLANKIsInvalid = 678,
		LABEL_AllRecordings = 679,
		LABEL_PlayAll = 680,
		LABEL_CreateACustomSeries = 681,
		LABEL_CreateSeries = 682,
		LABEL_RecordDuplicatesAndIgnoreEpisodeDetails = 683,
		LABEL_Tweak_ShowSubtitlesOnMute = 684,
		LABEL_SkipBackInterval = 685,
		LABEL_SkipForwardInterval = 686,
		LABEL_TimeshiftBufferDuration = 687,
		LABEL_Tweak_LetMasterVolumeAndMuteControlOSLevels = 688,
		LABEL_RecordingFileNameTemplate = 689,
		PHRASE_RecordingFileNameTemplate_Help = 690,
		LABEL_TaskName_VideoEdit = 691,
		LABEL_Tweak_PlayMyLastTVChannelUponGuideLaunch = 692,
		PHRASE_AreYouSureYouWantToCancelBLANK = 693,
		LABEL_AllSpeakers = 694,
		LABEL_PreviousResult = 695,
		LABEL_NextResult = 696,
		LABEL_PlayingSoon = 697,
		LABEL_PlayInNewWindow = 698,
		LABEL_ChannelFilterName_UnTickEncrypted = 699, // Exclude encrypted channels
		LABEL_New = 700,
		LABEL_OffAir = 701,
		LABEL_Gamma = 702,
		LABEL_Saturation = 703,
		LABEL_Contrast = 704,
		LABEL_Sharpness = 705,
		LABEL_ExtendColorRange = 706,
		LABEL_SetCustomLevelsForBLANK = 707,
		LABEL_VideoLevelsForBLANK = 708,
		LABEL_VideoLevels = 709,
		PHRASE_ThereIsOnlyOneAudioStreamToChooseFrom = 710,
		LABEL_TaskName_TransponderDump = 711,
		LABEL_TransponderDumpSize = 712,
		LABEL_FileName = 713,
		LABEL_Tweak_PlayFilesFromTheDesktopInANewWindow = 714, // Play files from the desktop in a new window (not fullscreen)
		LABEL_TimelineModeAllShows = 715,
		LABEL_TimelineModeCurrentShow = 716,
		LABEL_Tweak_EnableDebuggingFeatures = 717, // Enable debugging features and advanced menu
		LABEL_UseAnyAvailableTuner = 718,
		PHRASE_SelectWhichTVTunersShouldBeUsedByThisChannelGroup = 719,
		LABEL_MissingTuner = 720,
		LABEL_Tweak_MouseWheelControlsVolume = 721, // Mouse wheel controls audio volume
		LABEL_BackgroundColorBLANK = 722,
		LABEL_SpeakerHardwareMode = 723,
		LABEL_SpeakerHardwareMode_PCM = 724,
		LABEL_SpeakerHardwareMode_ProLogic = 725,
		LABEL_SpeakerHardwareMode_AC3 = 726,
		PHRASE_NoTimeshiftDiskSpace = 727,
		LABEL_TunerBug_SlowToAcquireLock = 728, // Unit is slow to acquire lock
		LABEL_ColumnView = 729,
		LABEL_Zoom = 730,
		LABEL_Tweak_EnableChannelWarmups = 731,
		PHRASE_GuideMouseHelp = 732,
		LABEL_AvailableChannels = 733,
		TTS_TheAddedChannelsMenu = 734,
		TTS_TheAvailableChannelsMenu = 735,
		LABEL_UndoSelection = 736,
		LABEL_TimeRange = 737,
		PHRASE_BecomeAElrafenSupporter = 738, // Become a supporter
		TTS_CurrentlyPlaying = 739,
		TTS_PictureInPicture = 740,
		LABEL_XMLTVUrlFolderOrFile = 741,
		LABEL_TimeLastUpdated = 742,
		LABEL_LibraryMenu = 743,
		LABEL_Sort_DateAsc = 744,
		LABEL_Sort_DateDesc = 745,
		LABEL_GroupItemsBy = 746,
		LABEL_LibraryGrouping_None = 747,
		LABEL_LibraryGrouping_Folder = 748,
		LABEL_LibraryGrouping_ShowSeason = 749,
		LABEL_Tweak_DisplayPassedTimeInTheGuide = 750,
		LABEL_BackgroundEffect = 751,
		/// <summary>
		/// The background-effect choices are not contiguous. Default and LightRays sit at 752 and
		/// 753; the phrases and opacity label at 754 to 757 come next; Droplets, Plexus and Shapes1
		/// follow at 758 to 760; and BackgroundEffect_None is at 828.
		/// </summary>
		LABEL_BackgroundEffect_Default = 752,
		LABEL_BackgroundEffect_LightRays = 753,
		PHRASE_BackgroundEffectsAreDisabledWhenRunningOnBattery = 754, // Background effects are disabled when running on battery power
		PHRASE_BackgroundEffectIsDownloading = 755, // This background effect is currently downloading
		PHRASE_BackgroundEffectDownloadFailed = 756, // There's a problem with the background effect download
		LABEL_BackgroundEffectOpacity = 757,
		LABEL_BackgroundEffect_Droplets = 758,
		LABEL_BackgroundEffect_Plexus = 759,
		LABEL_BackgroundEffect_Shapes1 = 760,
		LABEL_VideoAspect = 761,
		LABEL_VideoAspect_Normal = 762,
		LABEL_VideoAspect_FillWidth = 763,
		LABEL_VideoAspect_Stretch = 764,
		LABEL_ActiveTasks = 765,
		TTS_ActiveTasksMenuClosed = 766,
		TTS_LocationMenuClosed = 767,		
		LABEL_LibraryItemStatus_Error_EPGChanged = 768,
		LABEL_LibraryItemStatus_Error_EPGChanged_Help = 769,
		LABEL_MenuColor = 770,
		LABEL_AnyDayOrTime = 771, // Any day or time
		LABEL_AnyTimeOfDay = 772,
		LABEL_CustomizeColors = 773,
		LABEL_Tweak_ShowTheTaskBarWhenMaximized = 774,
		LABEL_Tweak_MinimizeToTrayInsteadOfClosing = 775,
		LABEL_HideWindow = 776,
		LABEL_ShowWindow = 777,
		LABEL_Tweak_RunMinimizedToTrayWhenTheOSStarts = 778,
		PHRASE_ThereWasAProblemWhileTryingToConfigureTheOS = 779,
		LABEL_CheckForTestingBuilds = 780,
		TTS_StartingHour = 781,
		TTS_StartingMinute = 782,
		TTS_StoppingHour = 783,
		TTS_StoppingMinute = 784,
		LABEL_Tweak_ZhooshThingsUpABit = 785,
		LABEL_FreeTrial = 786,
		PHRASE_WeMightMissARecording = 787,
		PHRASE_BLANKIsntAServerMightMissBLANKIfNotRunningBLANKAtBLANK = 788,
		PHRASE_WereGoodToGo = 789,
		LABEL_RestoreNormalPlaybackSpeed = 790,
		LABEL_HideLibraryFolder = 791,
		LABEL_HiddenLibraryFolders = 792,
		LABEL_TunerBug_ReportsInitialWeakLock = 793,
		LABEL_OriginallyAired = 794,
		TTS_VerticalScrollBar = 795,
		TTS_HorizontalScrollBar = 796,
		LABEL_TunerDevices = 797,
		PHRASE_TunerDevices_Help = 798,
		LABEL_UseThisTuner = 799,
		LABEL_DoNotUse = 800,
		LABEL_OpenContainingFolder = 801,
		LABEL_WatchWithOtherPeople = 802,
		PLURAL_RULE_PeopleWatchingAlong = 803,
		LABEL_Watching = 804,
		TTS_WatchWithOthersMenuClosed = 805,
		PHRASE_NobodyElseIsOnline = 806,
		PHRASE_WatchWithOtherPeople_Help = 807,
		LABEL_NowNextBannerMode = 808,
		LABEL_NowNextBannerMode_Never = 809,
		LABEL_NowNextBannerMode_AlwaysShow = 810,
		LABEL_NowNextBannerMode_ShowOnce = 811,
		LABEL_NotWatchingAnythingYet = 812,
		LABEL_SynchronisingWithBLANK = 813,
		LABEL_TunerBug_MightNeedReopenedOnFirstTune = 814,
		LABEL_ImAlreadyASupporter = 815,
		LABEL_BecomeASupporter = 816,
		PHRASE_APermissionErrorWasReturnedByYourOperatingSystem = 817,
		LABEL_ResetAllShowSettings = 818,
		LABEL_Login = 819,
		LABEL_OtherTVServers = 820,
		LABEL_HardOfHearing = 821,
		PHRASE_YourTVTunerDoesntSupportTwoModesAtOnceWaiting = 822,
		LABEL_TunerBug_CrashesOperatingSystemOnSurpriseRemoval = 823,
		LABEL_TunerBug_HangsOnUngracefulApplicationExit = 824,
		LABEL_Sort_Manually = 825,
		LABEL_NoDiSEqCSwitch = 826,
		/// <summary>
		/// MotorType_None is 827, far from PositionNumber and OrbitalPosition at 413 and 414. The
		/// three motor-type labels therefore do not form a run.
		/// </summary>
		LABEL_MotorType_None = 827,
		LABEL_BackgroundEffect_None = 828,
		LABEL_UseDefaultTVAudioLanguage = 829,
		LABEL_DeletedRecordingsRetention_None = 830,
		LABEL_EmailPrinomex = 831,
		PHRASE_WaitingForATunerToBecomeAvailable = 832,
		LABEL_TextToSpeech = 833,
		LABEL_ShowThingsAddedBy = 834,
		TTS_UserSelectionMenu = 835,
		LABEL_Everybody = 836,
		PRASE_ThereAreCurrentlyNoHiddenFolders = 837,
		LABEL_TunerName = 838,
		LABEL_LibraryItemStatus_Error_SignalProblem = 839,
		LABEL_LibraryItemStatus_Error_SignalProblem_Help = 840,
		LABEL_YouriOSAndroidRemoteAccessCode = 841,
		LABEL_SettingUpRemoteAccess = 842,
		LABEL_Retry = 843,
		LABEL_OpenInWebBrowser = 844,
		LABEL_ThisServersInformation = 845,
		LABEL_TCPPort = 846,
		PHRASE_ChangesHaventBeenAppliedDoYouWantTo = 847,
		LABEL_MoreChannelsAndSettings = 848,
		LABEL_AddSortOrEditChannels = 849,
		PHRASE_GetHelpScanningInChannels = 850,
		PLURAL_RULE_DaysLeft = 851,
		PLURAL_RULE_HoursLeft = 852,
		LABEL_MyTunerIsAlreadyPluggedIn = 853,
		LABEL_ExitSearch = 854,
		LABEL_VirtualKeyboard = 855,
		TTS_VirtualKeyboardIsOpen = 856,
		TTS_VirtualKeyboardIsClose = 857,
		TTS_SpaceBarKey = 858,
		TTS_BackspaceKey = 859,
		TTS_ReturnKey = 860,
		TTS_InputLettersKey = 861,
		TTS_InputNumbersKey = 862,
		TTS_VirtualKeyboardLetterModeIsActive = 863,
		TTS_VirtualKeyboardNumberModeIsActive = 864,
		TTS_DateCalendar = 865,
		TTS_ResultNumberBLANK = 866,
		TTS_TimeslotNumberBLANK = 867,
		TTS_ShowSettingsForBLANKIsOpen = 868,
		LABEL_BLANKOptionsList = 869,
		TTS_ColorSchemeMenu = 870,
		TTS_ColorSchemeBLANK = 871,
		LABEL_DeleteServerConnection = 872,
		TTS_KeyMappingsForBLANK = 873,
		TTS_MappedKeyBLANK = 874,
		TTS_PressOKToModify = 875,
		TTS_LibraryCategories = 876,
		TTS_BLANKList = 877,
		PHRASE_TheTimeshiftStorageLocationIsUnavailable = 878,
		LABEL_ConditionalAccessCardSlot = 879,
		LABEL_NoConditionalAccessCard = 880,
		LABEL_SlotNumberBLANK = 881,
		LABEL_ConditionalAccessCardAutomaticAssignment = 882,
		PHRASE_ThisComputerIsMissingDisplayDriversOrTooOld = 883, // This computer is missing or has outdated display drivers, please install the latest
		LABEL_TTSSpeed = 884,
		LABEL_LibraryItemStatus_Error_TrialExpired = 885,
		/// <summary>
		/// Unlike the other _Help keys, this one does not take the number after its base at 885. It
		/// holds 138, the same value as PHRASE_PleaseActivateYourSupporterInfoUnderSetup. C# lets
		/// two members share a value, so at runtime the two names are one value. They compare
		/// equal, a dictionary keyed by RS holds them under one key, and ToString() on 138 may
		/// return either name. The next member continues at 886.
		/// </summary>
		LABEL_LibraryItemStatus_Error_TrialExpired_Help = 138,
		LABEL_MissingChannelTroubleshooter = 886, // Missing channel troubleshooter
		PHRASE_MissingChannelTroubleshooterInstructions = 887, // If you're missing a channel, here are some things you can check
		LABEL_ChannelSettings = 888, // Channel settings
		LABEL_ChannelNumberAbbreviated = 889, // ChldNo
		LABEL_Frequencies = 890,
		LABEL_ShowChannelOnLists = 891, // Show this channel on these lists:
		PRASE_NoChannelListsHaveBeenCreatedYet = 892, // No lists have been created yet!
		TTS_TheChannelListEditor = 893, // The channel list editor
		LABEL_EPGTimeOffsetInMinutes = 894, // EPG time offset in minutes
		LABEL_SeasonBLANKEpisodeBLANK = 895, // Season 2 episode 6
		LABEL_SeasonBLANKEpisodeBLANKAbbreviated = 896, // s2e6
		LABEL_EpisodeBLANK = 897, // Episode 6
		LABEL_NoTimeshifting = 898,
		PHRASE_IgnoreInBandEPG = 899, // "Ignore EPG data in the broadcast signal if alternative is available",
		LABEL_ShowCredit_Actors = 900, // Starring
		LABEL_ShowCredit_Directors = 901, // Directed_By
		LABEL_ShowCredit_Guests = 902, // Guests
		LABEL_ShowCredit_Producers = 903, // Produced_By
		LABEL_ShowCredit_Writers = 904, // Written_By
		LABEL_ShowCredit_Presenters = 905, // Presented_By
		LABEL_IveAlreadyPaid = 906,
		LABEL_INeedToPay = 907,
		LABEL_IHaveAQuestion = 908,
		PHRASE_RecordingRequiresPayment = 909,
		LABEL_RecordEverythingOnThisStation = 910, // Record everything on this channel
		PHRASE_RecordEverythingOnThisStationConfirm = 911, // Record every show on BLANK,\nincluding all times and all days?
		LABEL_Edit = 912,
		LABEL_Description = 913,
		LABEL_TagsOnePerLine = 914, // Tags (one per line)
		LABEL_RecordingDetails = 915,
		PHRASE_TheFileOrFolderNameIsInvalid = 916,
		LABEL_AddBookmark = 917,
		LABEL_RemoveBookmark = 918,
		LABEL_Bookmarks = 919,
		/// <summary>
		/// At 920 this is the highest general key. 921 to 999 stay unassigned before the command
		/// block at 1000, so new general keys can continue from 921 without touching commands.
		/// </summary>
		LABEL_ShowAdvancedVideoInfo = 920,

		// Commands
		LABEL_CommandName_ = 1000, LABEL_CommandName_OK = 1001, LABEL_CommandName_Up = 1002, LABEL_CommandName_Down = 1003, LABEL_CommandName_Left = 1004, LABEL_CommandName_Right = 1005,
		/// <summary>
		/// The command block opens with LABEL_CommandName_ at 1000, whose name has no command part.
		/// Commands are numbered one by one from 1001 to 1039 across these packed lines. Putting
		/// several members on one line changes nothing, because each still has its own number.
		/// </summary>
		LABEL_CommandName_MasterVolumeMute = 1006, LABEL_CommandName_MasterVolumeUp = 1007, LABEL_CommandName_MasterVolumeDown = 1008, LABEL_CommandName_ChannelUp = 1009, LABEL_CommandName_ChannelDown = 1010,
		LABEL_CommandName_PlayPause = 1011, LABEL_CommandName_Stop = 1012, LABEL_CommandName_FF = 1013, LABEL_CommandName_RW = 1014, LABEL_CommandName_SkipForward = 1015, LABEL_CommandName_SkipBack = 1016,
		LABEL_CommandName_Back = 1017, LABEL_CommandName_F1_Red = 1018, LABEL_CommandName_F2_Green = 1019, LABEL_CommandName_F3_Yellow = 1020, LABEL_CommandName_F4_Blue = 1021, LABEL_CommandName_SubtitleCycle = 1022,
		LABEL_CommandName_ProgramAudioCycle = 1023, LABEL_CommandName_ProgramAudioMute = 1024, LABEL_CommandName_ProgramAudioVolumeUp = 1025, LABEL_CommandName_ProgramAudioVolumeDown = 1026, LABEL_CommandName_SupplementaryAudioCycle = 1027, LABEL_CommandName_SupplementaryMute = 1028,
		LABEL_CommandName_SupplementaryVolumeUp = 1029, LABEL_CommandName_SupplementaryVolumeDown = 1030, LABEL_CommandName_VoiceCycle = 1031, LABEL_CommandName_Record = 1032, LABEL_CommandName_TVGuide = 1033,
		LABEL_CommandName_Library = 1034, LABEL_CommandName_Settings = 1035, LABEL_CommandName_Help = 1036, LABEL_CommandName_MaximizeWindowToggle = 1037, LABEL_CommandName_Find = 1038, LABEL_CommandName_Launch = 1039,

		/// <summary>
		/// Commands resume at 1050 after 1039, leaving 1040 to 1049 without members. A value
		/// between 1000 and 1070 is therefore not always a named command.
		/// </summary>
		LABEL_CommandName_Backspace = 1050, LABEL_CommandName_Exit = 1051, LABEL_CommandName_SignalTest = 1052, LABEL_CommandName_ChannelRecall = 1053, LABEL_CommandName_AlwaysOnTop = 1054, LABEL_CommandName_EPGUpdate = 1055,
		LABEL_CommandName_WatchToggle = 1056, LABEL_CommandName_VideoAspectCycle = 1057, LABEL_CommandName_TVGuide_JumpToNowPlaying = 1058, LABEL_CommandName_LocationMenu = 1059, LABEL_CommandName_ChannelRescan = 1060,
		/// <summary>
		/// From here each command gets its own line. The numbering continues from 1060 with no gap,
		/// up to 1070.
		/// </summary>
		LABEL_CommandName_TimelineToggle = 1061,
		LABEL_CommandName_PiPToggle = 1062,
		LABEL_CommandName_PlaySpeedUp = 1063,
		LABEL_CommandName_PlaySpeedDown = 1064,
		LABEL_CommandName_SubtitlesOnMuteCycle = 1065,
		LABEL_CommandName_AudioMixerToggle = 1066,
		LABEL_CommandName_VoiceMute = 1067,
		LABEL_CommandName_VoiceVolumeUp = 1068,
		LABEL_CommandName_VoiceVolumeDown = 1069,
		LABEL_CommandName_VideoInfoToggle = 1070,

		// EPG tags
		LABEL_Tag_ = 1200,
		/// <summary>
		/// The tags follow LABEL_Tag_ at 1200 with 1201 to 1222, in alphabetical order of their
		/// names. Inserting a new tag alphabetically would mean renumbering every tag after it,
		/// while appending it at 1223 keeps all existing values.
		/// </summary>
		LABEL_Tag_Adventure = 1201,
		LABEL_Tag_Arts_Culture = 1202,
		LABEL_Tag_Comedy = 1203,
		LABEL_Tag_Cooking = 1204,
		LABEL_Tag_Current_Affairs = 1205,
		LABEL_Tag_Detective = 1206,
		LABEL_Tag_Documentary = 1207,
		LABEL_Tag_Drama = 1208,
		LABEL_Tag_Education = 1209,
		LABEL_Tag_Fashion = 1210,
		LABEL_Tag_Kids = 1211,
		LABEL_Tag_Motoring = 1212,
		LABEL_Tag_Movie = 1213,
		LABEL_Tag_Music = 1214,
		LABEL_Tag_New = 1215,
		LABEL_Tag_News = 1216,
		LABEL_Tag_Romance = 1217,
		LABEL_Tag_Series = 1218,
		LABEL_Tag_Special = 1219,
		LABEL_Tag_Sport = 1220,
		LABEL_Tag_Travel = 1221,
		LABEL_Tag_War = 1222,

		// Installer
		INSTALLER_ = 2000,
		/// <summary>
		/// The installer keys count up by one from INSTALLER_ at 2000 to 2044 without gaps, so this
		/// band holds 45 members including the base.
		/// </summary>
		INSTALLER_BLANKInstaller = 2001,
		INSTALLER_ThisWillInstallBLANKOnThisDevice = 2002, // This will install BLANK on this device
		INSTALLER_InstallNow = 2003,
		INSTALLER_Uninstall = 2004,
		INSTALLER_Launch = 2005,
		INSTALLER_Install32BitEvenThoughImOn64 = 2006,
		INSTALLER_VersionBLANKIsAlreadyInstalledYouCanUninstall = 2007,
		INSTALLER_VersionBLANKIsCurrentlyInstalledYouCanUpgradeToBLANKEtc = 2008,
		INSTALLER_UnableToCopyThisSetupFileErrorWasBLANK = 2009,
		INSTALLER_DoYouWantToDeleteYourBLANKSettingsAsWell = 2010,
		INSTALLER_Uninstalling = 2011,
		INSTALLER_Starting = 2012,
		INSTALLER_Installing = 2013,
		INSTALLER_AllDoneEnjoyYourTV = 2014,
		INSTALLER_UninstallComplete = 2015,
		INSTALLER_BLANKAndAllSettingsHaveBeenRemoved = 2016,
		INSTALLER_BLANKHasBeenRemovedButSettingsIntactAtBLANK = 2017,
		INSTALLER_SetupHasBeenCancelledSuccessfully = 2018,
		INSTALLER_Updating = 2019,
		INSTALLER_DownloadAndInstall = 2020,
		INSTALLER_TestingBranch = 2021,
		INSTALLER_StableBranch = 2022,
		INSTALLER_LeaveAComment = 2023,
		INSTALLER_ImUninstallingBecause = 2024,
		INSTALLER_IWouldLikeAReply = 2025,
		INSTALLER_MyEmailAddress = 2026,
		INSTALLER_PleaseEnterSomeComments = 2027,
		INSTALLER_PleaseEnterAnEmail = 2028,
		INSTALLER_ThankYouForComments = 2029,
		INSTALLER_ThankYouWillReplyToBLANK = 2030,
		INSTALLER_Submit = 2031,
		INSTALLER_AddIconToDesktop = 2032,
		INSTALLER_AddIconToTaskBar = 2033,
		INSTALLER_CopyingApplicationFiles = 2034,
		INSTALLER_SomethingUnexpectedlyFailedEmailBLANKProblemWasBLANK = 2035,
		INSTALLER_WaitingForAppToExit = 2036,
		INSTALLER_RemovingTheBackgroundService = 2037,
		INSTALLER_RemovingShortcuts = 2038,
		INSTALLER_RemovingSettings = 2039,
		INSTALLER_RemovingProgramFiles = 2040,
		INSTALLER_RemovingFromWindowsUninstallRegistry = 2041,		
		INSTALLER_RemovingFromWERRegistry = 2042,
		INSTALLER_RemovingFromFileTypeRegistry = 2043,
		INSTALLER_RemovingFromFirewallRules = 2044,

		// Remote Access codes to connect to the internet
		REMOTE_ACCESS_PHRASE_ = 3000,
		/// <summary>
		/// The remote-access phrases follow REMOTE_ACCESS_PHRASE_ at 3000 with 3001 to 3003. At
		/// 3003, this band holds the highest values in RS, well within int, the underlying type C#
		/// uses when none is declared.
		/// </summary>
		REMOTE_ACCESS_PHRASE_UnexpectedDataReceived = 3001, // Unexpected data received from the remote access server
		REMOTE_ACCESS_PHRASE_UnableToReachYouRemotelyOnBLANK = 3002, // Unable to reach you remotely on A1022
		REMOTE_ACCESS_PHRASE_TemporarilyUnavailable = 3003, // Temporarily unavailable, please try again shortly
	}
}
