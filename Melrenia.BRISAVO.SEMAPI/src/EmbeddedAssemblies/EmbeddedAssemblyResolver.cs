/*
 * Loads assemblies that are stored as manifest resources of this assembly when the runtime cannot
 * find them, and declares the contract and enums for managing search-engine marketing accounts.
 * Initialize attaches one resolver instance to the current AppDomain's AssemblyResolve event. Each
 * failed bind then calls OnAssemblyResolve, which turns the requested name into a resource name,
 * loads the bytes with Assembly.Load and caches the result by short name. ISEMController covers
 * accounts, campaigns, ad groups, keywords and creatives. Every add, update and delete method, and
 * each lookup that takes an array of IDs, also takes a callback that receives a list of
 * SEMRemoteErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.IO;

namespace EmbeddedAssemblies
{
/// <summary>
/// Works only through the AssemblyResolve event, so it is consulted only after normal probing has
/// failed to bind a name.
/// </summary>
internal class EmbeddedAssemblyResolver
{
    /// <summary>
    /// Maps a short assembly name (the text before the first comma) to the loaded Assembly; it
    /// stays null until the first resolve request creates it.
    /// </summary>
    private System.Collections.Hashtable _loadedAssemblies;
    /// <summary>
    /// Static guard read by Initialize, so repeated calls do not attach more handlers to
    /// AssemblyResolve.
    /// </summary>
    private static bool _initialized;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public EmbeddedAssemblyResolver()
    {
        System.AppDomain domain = System.AppDomain.CurrentDomain;
        // The delegate holds a reference to this instance, which keeps it reachable through the
        // AppDomain event even though Initialize discards the object.
        domain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    static EmbeddedAssemblyResolver()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
        // Only the first call creates an instance; later calls return without doing anything.
        if (!_initialized)
        {
            _initialized = true;
            new EmbeddedAssemblyResolver();
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private System.Reflection.Assembly OnAssemblyResolve(object sender, System.ResolveEventArgs args)
    {
        if(_loadedAssemblies == null){
            _loadedAssemblies = new System.Collections.Hashtable();
        }
        
        if (_loadedAssemblies[GetShortName(args.Name.Trim())] == null)
        {
            // Any failure while hashing, reading or loading is caught here, so the handler returns
            // null instead of throwing into the runtime's bind.
            try
            {
                System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = true;
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] nameBytes = System.Text.Encoding.Unicode.GetBytes(GetShortName(args.Name.Trim()));
                // The short name is encoded as UTF-16 little-endian bytes and hashed with MD5. The
                // 16-byte digest is Base64-encoded into 24 characters ending in "==" and appended
                // to the string from the call, which gives the manifest resource name.
                string resName = Y4L8sGrFOrdmPJMA92.d.mPrWSXHnc(464) + System.Convert.ToBase64String(md5.ComputeHash(nameBytes));
		        System.IO.Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(resName);
		        // A null stream means there is no embedded copy under that name; the method then
		        // falls through to the lookup below and returns null.
		        if (stream != null)
		        {
                    try
                    {
			        System.IO.BinaryReader binReader = new System.IO.BinaryReader(stream);
			        binReader.BaseStream.Position = 0;
			        // The buffer is sized to the whole resource, and the position is reset first
			        // so the read starts at byte 0.
			        byte[] data = new byte[stream.Length];
			        binReader.Read(data, 0, data.Length);
			        binReader.Close();
			        // Loads the image from the byte array, so the resulting assembly has no file
			        // location on disk.
			        System.Reflection.Assembly assembly =  System.Reflection.Assembly.Load(data);
			        // Stored under the loaded assembly's own short name rather than the requested
			        // one. If the two differ, the lookup below misses and null is returned. Add
			        // throws on a duplicate key, and the catch around it absorbs that.
			        _loadedAssemblies.Add(GetShortName(assembly.FullName.Trim()), assembly);                  
			        
                    }
			        catch
			        {
			        }
                }
            }
            catch (Exception)
            {
            }
        }
        
        string requestedName = ""; 
        string shortName = "";
        System.Reflection.Assembly resolved = null;
        try
        {
            requestedName = args.Name.Trim();
            shortName = GetShortName(requestedName);
            // Runs on every request, whether the entry was cached earlier or was just added above.
            if (_loadedAssemblies[shortName] != null)
            {
                resolved = (System.Reflection.Assembly)_loadedAssemblies[shortName];
            }
        }
        catch
        {
        }
        // Null tells the runtime this handler could not supply the assembly.
        return resolved;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string GetShortName(string assemblyName)
    {
        // Trims the name and cuts it at the first comma; a name with no comma is returned whole,
        // so "Foo" stays "Foo".
        string result = assemblyName.Trim();
        int commaIndex = result.IndexOf(',');
        if (commaIndex >= 0)
        {
            result = result.Substring(0, commaIndex);
        }
        return result;
    }
}
}

namespace Melrenia.BRISAVO.SEMAPI {
    /// <summary>
    /// Each collection operation works on arrays of data-model items, so one call covers a whole
    /// batch.
    /// </summary>
    public interface ISEMController {
        
        Melrenia.BRISAVO.Client.DataModels.SearchEngineType SearchEngineType { get; }
        
        Melrenia.BRISAVO.Client.DataModels.Account AccountInfo { get; set; }
        
        string GetRegionCodeByRegionId(long regionId);
        
        long GetRegionIdByRegionCode(string regionCode);
        
        Melrenia.BRISAVO.Client.DataModels.Account GetAccountInfo();
        
        /// <summary>
        /// Errors come back through callBackError as a list of SEMRemoteErrorInfo rather than as
        /// the return value.
        /// </summary>
        void UpdateAccountInfo(Melrenia.BRISAVO.Client.DataModels.Account account, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        /// <summary>
        /// The array is passed by ref, so an implementation may replace the caller's array
        /// reference.
        /// </summary>
        void AddCampaigns(ref Melrenia.BRISAVO.Client.DataModels.Campaign[] campaignArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void DeleteCampaigns(Melrenia.BRISAVO.Client.DataModels.Campaign[] campaignArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void UpdateCampaigns(ref Melrenia.BRISAVO.Client.DataModels.Campaign[] campaignArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        Melrenia.BRISAVO.Client.DataModels.Campaign[] GetCampaignsByCampaignID(long[] seCampaignIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        Melrenia.BRISAVO.Client.DataModels.Campaign[] GetAllCampaigns();
        
        long[] GetAllCampaignId();
        
        void AddAdGroups(ref Melrenia.BRISAVO.Client.DataModels.AdGroup[] adGroupArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void UpdateAdGroups(ref Melrenia.BRISAVO.Client.DataModels.AdGroup[] adGroupArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void DeleteAdGroups(Melrenia.BRISAVO.Client.DataModels.AdGroup[] adGroupArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        Melrenia.BRISAVO.Client.DataModels.AdGroup[] GetAdGroupsByAdGroupID(long[] seAdGroupIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> GetAllAdGroups();
        
        System.Collections.Generic.Dictionary<long, Melrenia.BRISAVO.Client.DataModels.AdGroup[]> GetAdGroupsByCampaignId(long[] seCampaignIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, long[]> GetAllAdGroupIdByCampaignId(long[] campaignIdArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, long[]> GetAllAdGroupId();
        
        void AddKeywords(ref Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void UpdateKeywords(ref Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void UpdateKeywordPrice(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void DeleteKeywords(Melrenia.BRISAVO.Client.DataModels.Keyword[] keywordArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        Melrenia.BRISAVO.Client.DataModels.Keyword[] GetKeywordsByKeywordID(long[] seKeywordIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Keyword[]> GetKeywordsByAdGroupId(long[] adGroupIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, long[]> GetKeywordIdByAdGroupId(long[] adGroupIdArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);

        void AddCreatives(ref Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void UpdateCreatives(ref Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        void DeleteCreatives(Melrenia.BRISAVO.Client.DataModels.Creative[] creativeArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        Melrenia.BRISAVO.Client.DataModels.Creative[] GetCreativesByCreativeID(long[] seCreativeIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, Melrenia.BRISAVO.Client.DataModels.Creative[]> GetCreativesByAdGroupId(long[] adGroupIds, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
        
        System.Collections.Generic.Dictionary<long, long[]> GetCreativeIdByAdGroupId(long[] adGroupIdArr, System.Action<System.Collections.Generic.List<SEMRemoteErrorInfo>> callBackError);
    }
    
    /// <summary>
    /// Values start at 0, so SystemError is also the enum's default value.
    /// </summary>
    public enum SEMRemoteErrorType {
        
        SystemError = 0,
        
        UserPermissionError = 1,
        
        ParameterError = 2,
        
        ParameterLengthError = 3,
    }

    /// <summary>
    /// Values start at 1, so a default-initialized ChangedType (0) matches no named member.
    /// EnumMember without a Value makes data-contract serialization write each member by its name.
    /// </summary>
    public enum ChangedType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignAdded = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignDeleted = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignPropertyEdited = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdGroupAdded = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdGroupDeleted = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdGroupPropertyEdited = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemAdded = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemDeleted = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemPropertyEdited = 9,
    }
}
