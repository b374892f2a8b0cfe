/*
 * An abstract base that external clients subclass to reach the onboarding service for account,
 * merchant-order and auto-login operations. Every method is virtual and throws
 * NotImplementedException, so a subclass overrides only the ones it supports, and calling any
 * other one throws at run time.
 */
using System;
using System.Collections.Generic;
using OnBoardingServiceAccess.CDM;
using System.Security.Cryptography.X509Certificates;

namespace OnBoardingServiceAccess.Consumer {
    //The interface that external clients can use to consume OnBoardingService sevice.
    public abstract class IOnBoardingServiceAccessConsumer {
        //Account APIs
        public virtual List<MasterAccount> findAccounts() {
            throw new NotImplementedException();
        }

        public virtual MerchantOrder CreateMerchantOrder(MerchantOrder merchantOrder) {
            throw new NotImplementedException();
        }

        public virtual MerchantOrder UpdateMerchantOrder(MerchantOrder merchantOrder) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The base throws before looking at order_id, so null or empty ids get no special handling
        /// here, and any check belongs to the override.
        /// </summary>
        public virtual MerchantOrder FindOrderById(String order_id) {
            throw new NotImplementedException();
        }

        public virtual MasterAccount FindAccountById(String account_id) {
            throw new NotImplementedException();
        }

        // PAAF API's
        public virtual string GetAutoLogin(string realmId) {
            throw new NotImplementedException();
        }
        public virtual string RecoverAutoLogin(string realmId) {
            throw new NotImplementedException();
        }
        public virtual bool Recommend(string realmId, string emailId) {
            throw new NotImplementedException();
        }
    }
}
