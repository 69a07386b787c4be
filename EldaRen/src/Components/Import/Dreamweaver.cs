/*
 * Finds which Dreamweaver release has site definitions under the current user's registry hive,
 * then reads those sites. The constructor picks CurrentVersion from whichever version key opens.
 * getSites then walks the subkeys of that version's Sites key and collects each site's "Site Name"
 * value. getProjectDirectory walks the same subkeys to map a site name to its "Local Directory"
 * value. Registry failures are swallowed throughout, so callers get an empty list or null rather
 * than an exception.
 */
namespace EldaRen.Components.Import
{
    using System;
    using System.Collections;
    using System.Text;
    using Microsoft.Win32;

    public class Dreamweaver
    {
        /// <summary>
        /// The numeric values order the releases oldest to newest, and getDreamweaverImportKey maps
        /// each one to its own registry path.
        /// </summary>
        public enum DreamweaverVersion
        {
            DreamweaverMX = 0,
            Dreamweaver8 = 1,
            DreamweaverCS3 = 2,
            DreamweaverCS4 = 3
        }

        /// <summary>
        /// Holds the "Site Name" values as objects, in subkey order; it is filled once by the
        /// constructor and is not rebuilt if CurrentVersion changes later.
        /// </summary>
        public ArrayList DreamweaverSites;
        /// <summary>
        /// getSites and getProjectDirectory read this on each call to choose which Sites key to
        /// scan, so setting it redirects later lookups.
        /// </summary>
        public DreamweaverVersion CurrentVersion;

        public Dreamweaver()
        {
            // The version must be detected first, because getSites builds its registry path from
            // CurrentVersion.
            DetectDreamweaverVersion();
            this.DreamweaverSites = getSites();
        }

        /// <summary>
        /// The checks run in sequence and each match overwrites the previous one, so the newest
        /// version present wins: CS4, CS3, 8, MX. If none match, CurrentVersion keeps its default
        /// value 0, which is DreamweaverMX.
        /// </summary>
        public void DetectDreamweaverVersion()
        {
            if (isDreamweaverMX())
                this.CurrentVersion = DreamweaverVersion.DreamweaverMX;

            if (isDreamweaver8())
                this.CurrentVersion = DreamweaverVersion.Dreamweaver8;

            if (isDreamweaverCS3())
                this.CurrentVersion = DreamweaverVersion.DreamweaverCS3;

            if (isDreamweaverCS4())
                this.CurrentVersion = DreamweaverVersion.DreamweaverCS4;
        }

        public ArrayList getSites()
        {
            // Stays empty when the version key is missing or has no subkeys.
            ArrayList siteNames = new ArrayList();

            string dreamweaverImportKey = getDreamweaverImportKey(CurrentVersion);

            try
            {
                StringBuilder dreamweaverImportKeyBuilder = new StringBuilder(dreamweaverImportKey);
                // The trailing backslash turns the base path into a prefix; each site's key is
                // opened again from Registry.CurrentUser as prefix plus subkey name, not through
                // dreamweaverRegistry.
                dreamweaverImportKeyBuilder.Append("\\");

                RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(dreamweaverImportKey);

                // If the version key does not exist, OpenSubKey gives null and this call throws,
                // which the outer catch turns into an empty result.
                if (dreamweaverRegistry.GetSubKeyNames() != null)
                {
                    RegistryKey subRegistryKey;
                    Object registryValue;

                    foreach (string site in dreamweaverRegistry.GetSubKeyNames())
                    {
                        try
                        {
                            subRegistryKey = Registry.CurrentUser.OpenSubKey(
                                dreamweaverImportKeyBuilder.ToString() + site);

                            // A site key without a "Site Name" value adds a null entry; a site key
                            // that cannot be opened throws here and is skipped by the inner catch,
                            // so one bad site does not stop the scan.
                            registryValue = subRegistryKey.GetValue("Site Name");
                            siteNames.Add(registryValue);
                            subRegistryKey.Close();
                        }

                        catch
                        {
                            // Do nothing catch
                        }
                    }
                }

                dreamweaverRegistry.Close();
            }

            catch
            {
                // Do nothing catch
            }

            return siteNames;
        }

        public string getProjectDirectory(string projectName)
        {
            string dreamweaverImportKey = getDreamweaverImportKey(CurrentVersion);

            try
            {
                StringBuilder dreamweaverImportKeyBuilder = new StringBuilder(dreamweaverImportKey);
                dreamweaverImportKeyBuilder.Append("\\");

                RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(dreamweaverImportKey);

                if (dreamweaverRegistry.GetSubKeyNames() != null)
                {
                    RegistryKey subRegistryKey;
                    Object registryValue;

                    foreach (string site in dreamweaverRegistry.GetSubKeyNames())
                    {
                        try
                        {
                            subRegistryKey = Registry.CurrentUser.OpenSubKey(
                                dreamweaverImportKeyBuilder.ToString() + site);

                            registryValue = subRegistryKey.GetValue("Site Name");
                            // Matching is an exact, case-sensitive string comparison and the first
                            // matching site wins, e.g. a site named "Blog" is not found by "blog".
                            if (registryValue.ToString() == projectName)
                            {
                                // A matched site with no "Local Directory" value makes ToString
                                // below throw, so the search continues past it to later sites.
                                registryValue = subRegistryKey.GetValue("Local Directory");
                                subRegistryKey.Close();
                                dreamweaverRegistry.Close();
                                return registryValue.ToString();
                            }
                            subRegistryKey.Close();
                        }

                        catch
                        {
                            // Reached when a site key cannot be opened or lacks "Site Name" or
                            // "Local Directory"; the message goes to the console and the loop
                            // moves on to the next site.
                            System.Console.WriteLine("Regkey not found");
                        }
                    }
                }

                dreamweaverRegistry.Close();
            }

            catch
            {
                // Do nothing catch
            }

            // Reached when the version key is missing or no site name matches.
            return null;
        }

        /// <summary>
        /// Paths are relative to HKEY_CURRENT_USER and serve both version detection and site
        /// scanning, so a change here affects both.
        /// </summary>
        string getDreamweaverImportKey(DreamweaverVersion dreamweaverVersion)
        {
            string dreamweaverImportKey = String.Empty;

            switch (dreamweaverVersion)
            {
                case DreamweaverVersion.Dreamweaver8:
                    dreamweaverImportKey = "Software\\Macromedia\\Common\\8\\Sites"; break;

                case DreamweaverVersion.DreamweaverMX:
                    dreamweaverImportKey = "Software\\Macromedia\\Common\\2004\\Sites"; break;

                case DreamweaverVersion.DreamweaverCS3:
                    dreamweaverImportKey = "Software\\Adobe\\Common\\9\\Sites"; break;

                case DreamweaverVersion.DreamweaverCS4:
                    dreamweaverImportKey = "Software\\Adobe\\Common\\10\\Sites"; break;
            }

            return dreamweaverImportKey;
        }

        /// <summary>
        /// A key counts as present if it can be opened for reading; a denied or missing key both
        /// give false.
        /// </summary>
        bool isDreamweaver8()
        {
            try
            {
                // The using block closes the key before returning; only whether it opened matters.
                using (RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(
                    getDreamweaverImportKey(DreamweaverVersion.Dreamweaver8)))
                {
                    return dreamweaverRegistry != null;
                }
            }

            catch
            {
                return false;
            }
        }

        bool isDreamweaverMX()
        {
            try
            {
                using (RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(
                    getDreamweaverImportKey(DreamweaverVersion.DreamweaverMX)))
                {
                    return dreamweaverRegistry != null;
                }
            }

            catch
            {
                return false;
            }
        }

        bool isDreamweaverCS3()
        {
            try
            {
                using (RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(
                    getDreamweaverImportKey(DreamweaverVersion.DreamweaverCS3)))
                {
                    return dreamweaverRegistry != null;
                }
            }

            catch
            {
                return false;
            }
        }

        bool isDreamweaverCS4()
        {
            try
            {
                using (RegistryKey dreamweaverRegistry = Registry.CurrentUser.OpenSubKey(
                    getDreamweaverImportKey(DreamweaverVersion.DreamweaverCS4)))
                {
                    return dreamweaverRegistry != null;
                }
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// These properties query the registry on every read and are independent of
        /// CurrentVersion.
        /// </summary>
        public bool Dreamweaver8
        {
            get
            {
                return isDreamweaver8();
            }
        }

        public bool DreamweaverMX
        {
            get
            {
                return isDreamweaverMX();
            }
        }

        public bool DreamweaverCS3
        {
            get
            {
                return isDreamweaverCS3();
            }
        }

        public bool DreamweaverCS4
        {
            get
            {
                return isDreamweaverCS4();
            }
        }


    }
}
