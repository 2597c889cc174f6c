/*
 * Compares client entities by their ClientName values alone, so two distinct objects with the same
 * name count as one client in any collection or query that takes this comparer.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;


namespace Melrenia.BRISAVO.Client.WPF.Common
{
    public class ClientCompare : IEqualityComparer<ClientEntity>
    {

        public bool Equals(ClientEntity x, ClientEntity y)
        {

            // A null on either side is never equal, not even null against null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            return x.ClientName == y.ClientName;
        }

        public int GetHashCode(ClientEntity obj)
        {

            if (Object.ReferenceEquals(obj, null)) return 0;
            return obj.ClientName.GetHashCode();
        }
    }

}
