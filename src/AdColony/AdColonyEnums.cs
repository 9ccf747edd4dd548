/*
 * AdColony option enums for audience metadata, screen orientation, zone type, IAP engagement and
 * pub-services status and notifications. Apart from the two flags enums, values count up from
 * zero, and zero is each enum's default.
 */
using System;

namespace AdColony
{
    public enum AdMetadataEducationLevelType
    {
        Unknown = 0,
        GradeSchool = 1,
        SomeHighSchool = 2,
        HighSchool = 3,
        SomeCollege = 4,
        AssociateDegree = 5,
        BachelorDegree = 6,
        GraduateDegree = 7
    }

    public enum AdMetadataGenderType
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum AdMetadataMaritalStatusType
    {
        Unknown = 0,
        Single = 1,
        Married = 2
    }

    public enum AdOrientationType
    {
        AdColonyOrientationPortrait = 0,
        AdColonyOrientationLandscape = 1,
        AdColonyOrientationAll = 2
    }

    public enum AdZoneType
    {
        AdColonyZoneTypeInterstitial = 0,
        AdColonyZoneTypeBanner = 1,
        AdColonyZoneTypeNative = 2
    }

    public enum AdsIAPEngagementType
    {
        AdColonyIAPEngagementEndCard = 0,
        AdColonyIAPEngagementOverlay = 1
    }

    /// <summary>
    /// Flags, so the values combine: Toast|Modal is 3, and None (0) means neither.
    /// </summary>
    [Flags]
    public enum PubServicesNotificationType
    {
        None = 0,
        Toast = 1,
        Modal = 2
    }

    /// <summary>
    /// Power-of-two flags: Badge|Alert is 5, and all three together are 7.
    /// </summary>
    [Flags]
    public enum PubServicesPushNotificationType
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    /// <summary>
    /// A plain status list rather than flags, so exactly one value applies at a time.
    /// </summary>
    public enum PubServicesStatusType
    {
        Unknown = 0,
        Unavailable = 1,
        Connecting = 2,
        Available = 3,
        Invisible = 4,
        Maintenance = 5,
        Disabled = 6,
        Banned = 7
    }
}
