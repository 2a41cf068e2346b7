using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// CustomTemplate is the only member, so every native ad is template-based.
    /// </summary>
    public enum NativeAdType
    {

        /// <summary>
        /// Ad which specifies a template ID and is rendered using one ore more
        /// declarative templates.
        /// </summary>
        CustomTemplate
    }
}
