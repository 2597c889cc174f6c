/*
 * Reads province, city and company-category rows through the object context inherited from
 * BaseBusiness and returns each result as a materialized list. Cities are picked by a province id,
 * and second-level categories by the id of a first-level category.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using Melrenia.BRISAVO.Client.DataModels;
using System.Data.EntityClient;
using System.Xml.Serialization;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class TimeModel
    {
        public DateTime scheduledate { get; set; }
    }
    public class TimePair
    {
        public DateTime BeginDate { get; set; }
        /// <summary>
        /// Nullable, so a pair can have a begin date without an end date.
        /// </summary>
        public DateTime? EndDate { get; set; }
    }

    public class DorraLiaBusiness:BaseBusiness
    {
        #region 获取省市信息
        /// <summary>
        /// 获取省列表
        /// </summary>
        /// <returns></returns>
        public List<lu_region> GetProvinceList()
        {
            // No filter is applied, so every lu_region row is loaded; ToList runs the query right
            // away.
            return _objectContext.lu_region.ToList();
        }

        /// <summary>
        /// 根据省ID获取对应市列表
        /// </summary>
        /// <param name="provinceId">省ID</param>
        /// <returns>市列表</returns>
        public List<lu_city> GetCityListByProvinceId(long provinceId)
        {
            // Returns an empty list when no city has a matching region_id.
            return _objectContext.lu_city.Where(x => x.region_id == provinceId).ToList();
        }
        #endregion


        #region 获取类目信息
        /// <summary>
        /// 获取一级类目列表
        /// </summary>
        /// <returns></returns>
        public List<lu_company_category> GetCatagoryList()
        {
            return _objectContext.lu_company_category.Where(x => x.level == 1).ToList();
        }

        //根据一级类目id获取二级类目列表
        public List<lu_company_category> GetSubCatagoryListByRootCatagoryId(long catagoryId)
        {
            // Both conditions must hold, so a parent id of 5 returns only level-2 rows whose
            // parent_id is 5.
            return _objectContext.lu_company_category.Where(x => x.level == 2 && x.parent_id==catagoryId).ToList();
        }
        #endregion
    }
}
