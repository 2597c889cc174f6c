// Plain stand-in for the Google ad service, which is not rebuilt: an in-memory store, per
// customer, of the account, campaigns, ad groups, keywords and ads, with the get, add, set and
// remove calls that Melrenia.SEMAPI.Google's GoogleAdapter makes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GoogleAdService
{
    /// <summary>
    /// An object of the ad service; the service gives each one its id when it is added.
    /// </summary>
    public abstract class AdServiceEntity
    {
        public long Id { get; set; }

        public bool Paused { get; set; }

        public int Status { get; set; }

        /// <summary>
        /// The id of the object this one belongs to (0 for a campaign).
        /// </summary>
        internal abstract long OwnerId { get; }

        internal abstract Type OwnerType { get; }
    }

    public class GoogleAccount
    {
        public string CustomerId { get; set; }

        public long AccountId { get; set; }

        public double DailyBudget { get; set; }

        public double Cost { get; set; }

        public double Balance { get; set; }
    }

    public class GoogleCampaign : AdServiceEntity
    {
        public string Name { get; set; }

        public double DailyBudget { get; set; }

        internal override long OwnerId { get { return 0; } }

        internal override Type OwnerType { get { return null; } }
    }

    public class GoogleAdGroup : AdServiceEntity
    {
        public long CampaignId { get; set; }

        public string Name { get; set; }

        public double MaxCpc { get; set; }

        internal override long OwnerId { get { return CampaignId; } }

        internal override Type OwnerType { get { return typeof(GoogleCampaign); } }
    }

    public class GoogleKeyword : AdServiceEntity
    {
        public long AdGroupId { get; set; }

        public string Text { get; set; }

        public int MatchType { get; set; }

        public double MaxCpc { get; set; }

        public string DestinationUrl { get; set; }

        internal override long OwnerId { get { return AdGroupId; } }

        internal override Type OwnerType { get { return typeof(GoogleAdGroup); } }
    }

    public class GoogleAd : AdServiceEntity
    {
        public long AdGroupId { get; set; }

        public string Headline { get; set; }

        public string Description1 { get; set; }

        public string Description2 { get; set; }

        public string DisplayUrl { get; set; }

        public string DestinationUrl { get; set; }

        internal override long OwnerId { get { return AdGroupId; } }

        internal override Type OwnerType { get { return typeof(GoogleAdGroup); } }
    }

    /// <summary>
    /// Why the operation at Index of a call failed.
    /// </summary>
    public class ApiError
    {
        public int Index { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// The ad service as one customer sees it. All clients of the same customer share its data.
    /// </summary>
    public class AdServiceClient
    {
        private class CustomerData
        {
            public GoogleAccount Account;
            public List<AdServiceEntity> Entities = new List<AdServiceEntity>();
        }

        private static readonly Dictionary<string, CustomerData> customers = new Dictionary<string, CustomerData>();
        private static long lastId;

        private readonly CustomerData data;

        public AdServiceClient(string customerId)
        {
            lock (customers)
            {
                if (!customers.TryGetValue(customerId, out data))
                {
                    data = new CustomerData { Account = new GoogleAccount { CustomerId = customerId, AccountId = ++lastId } };
                    customers.Add(customerId, data);
                }
            }
        }

        public GoogleAccount GetAccount()
        {
            lock (customers)
            {
                return Copy(data.Account);
            }
        }

        public void SetAccount(GoogleAccount account)
        {
            lock (customers)
            {
                data.Account.DailyBudget = account.DailyBudget;
            }
        }

        public List<T> Get<T>(Func<T, bool> filter) where T : AdServiceEntity
        {
            lock (customers)
            {
                return data.Entities.OfType<T>().Where(filter).Select(Copy).ToList();
            }
        }

        /// <summary>
        /// Adds the objects and sets the id of each one that was added.
        /// </summary>
        public List<ApiError> Add<T>(T[] items) where T : AdServiceEntity
        {
            List<ApiError> errors = new List<ApiError>();
            lock (customers)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!OwnerExists(items[i]))
                    {
                        errors.Add(new ApiError { Index = i, Code = "ENTITY_NOT_FOUND", Message = "The parent object does not exist." });
                        continue;
                    }
                    items[i].Id = ++lastId;
                    data.Entities.Add(Copy(items[i]));
                }
            }
            return errors;
        }

        /// <summary>
        /// Replaces the stored objects that have the items' ids.
        /// </summary>
        public List<ApiError> Set<T>(T[] items) where T : AdServiceEntity
        {
            List<ApiError> errors = new List<ApiError>();
            lock (customers)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    int index = data.Entities.FindIndex(e => e is T && e.Id == items[i].Id);
                    if (index < 0 || !OwnerExists(items[i]))
                    {
                        errors.Add(new ApiError { Index = i, Code = "ENTITY_NOT_FOUND", Message = "The object does not exist." });
                        continue;
                    }
                    data.Entities[index] = Copy(items[i]);
                }
            }
            return errors;
        }

        /// <summary>
        /// Removes the objects with the ids, and everything that belongs to them.
        /// </summary>
        public List<ApiError> Remove<T>(long[] ids) where T : AdServiceEntity
        {
            List<ApiError> errors = new List<ApiError>();
            lock (customers)
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    AdServiceEntity entity = data.Entities.FirstOrDefault(e => e is T && e.Id == ids[i]);
                    if (entity == null)
                    {
                        errors.Add(new ApiError { Index = i, Code = "ENTITY_NOT_FOUND", Message = "The object does not exist." });
                        continue;
                    }
                    RemoveWithChildren(entity);
                }
            }
            return errors;
        }

        private void RemoveWithChildren(AdServiceEntity entity)
        {
            data.Entities.Remove(entity);
            foreach (AdServiceEntity child in data.Entities.Where(e => e.OwnerType == entity.GetType() && e.OwnerId == entity.Id).ToList())
            {
                RemoveWithChildren(child);
            }
        }

        private bool OwnerExists(AdServiceEntity entity)
        {
            return entity.OwnerType == null || data.Entities.Any(e => e.GetType() == entity.OwnerType && e.Id == entity.OwnerId);
        }

        private static T Copy<T>(T item) where T : class
        {
            return (T)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(item, null);
        }
    }
}
