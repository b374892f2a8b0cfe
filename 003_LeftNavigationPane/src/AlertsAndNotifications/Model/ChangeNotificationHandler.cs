/*
 * Keeps the alerts pane tree of state, type and leaf nodes in step with add, update and delete
 * notifications for due transactions and reminders. Static lookups walk the tree one level at a
 * time from the pane model's TxnStates, using the three level IDs each INodeData supplies, and
 * FindTransctionInTree chains them into a single leaf search. The Handle methods choose an action
 * from whether the item is already listed, whether it is due, and whether its due date string
 * equals the pane model's DateToday. They then call InsertTxnInTree, UpdateDueTxn or
 * DeleteTreeLeafNode, which create or prune parent nodes, keep each type node's Count equal to its
 * leaf count, and re-sort leaves by the absolute value of Index. All state lives in the pane model
 * returned by AlertsAndNotificationsFactory, and update and delete require the leaf to exist, so
 * callers check first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedCommon.Utils.Tracing;
using ManagedCommon.Utils;
using LeftNavigationPane.LeftPaneCommon.Model;
using System.Text.RegularExpressions;



namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// Declares no fields, so every instance reads and changes the same pane tree through the
    /// factory.
    /// </summary>
    class ChangeNotificationHandler
    {
        /// <summary>
        /// Returns the first top-level state node whose UniqueID equals uniqueID, or null when none
        /// matches or the lookup fails.
        /// </summary>
        public static TransactionStateModel GetTransactionStateModelOfType(string uniqueID)
        {
            TraceMessage.Debug("GetTransactionStateModelOfType begins...");
            TransactionStateModel transactionStateModel = null;
            IEnumerable<TransactionStateModel> transactionStateModelCol = null;
            try
            {
                // Where checks its source at once, so ArgumentNullException here means TxnStates
                // itself is null; that case is logged and reported as not found.
                transactionStateModelCol = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().TxnStates.Where(x => x.UniqueID.Equals(uniqueID));
            }
            catch (ArgumentNullException argEx)
            {
                TraceMessage.Error(string.Format("Exception while finding {0} node in the tree." + uniqueID, new object[0]) + argEx);
                return null;
            }
            // The filter is enumerated only here, and with duplicate IDs the first match in
            // collection order wins.
            if (transactionStateModelCol != null && transactionStateModelCol.Count() > 0)
            {
                transactionStateModel = transactionStateModelCol.ElementAt(0);
            }
            TraceMessage.Debug("GetTransactionStateModelOfType ends...");
            return transactionStateModel;
        }

        /// <summary>
        /// Second level of the lookup; a null state returns null at once, so a failed first lookup
        /// can be passed straight in.
        /// </summary>
        public static TransactionTypeModel GetTransactionTypeModelOfType(TransactionStateModel transactionStateModel, string uniqueID)
        {
            TraceMessage.Debug("GetTransactionTypeModelOfType begins...");
            TransactionTypeModel transactionTypeModel = null;
            if (transactionStateModel == null)
                return null;

            IEnumerable<TreeViewItemModel> transactionTypeModelCol = null;
            try
            {
                transactionTypeModelCol = transactionStateModel.Children.Where(x => x.UniqueID.Equals(uniqueID));
            }
            catch (ArgumentNullException argEx)
            {
                TraceMessage.Error(string.Format("Exception while finding {0} node in the tree." + uniqueID, new object[0]) + argEx);
                return null;
            }
            if (transactionTypeModelCol != null && transactionTypeModelCol.Count() > 0)
            {
                // The cast expects each child of a state node to be a TransactionTypeModel, which
                // is the only kind InsertTxnInTree adds at this level.
                transactionTypeModel = (TransactionTypeModel)transactionTypeModelCol.ElementAt(0);
            }
            TraceMessage.Debug("GetTransactionTypeModelOfType ends...");
            return transactionTypeModel;
        }

        public static TreeViewItemModel GetTransactionDataModelWithID(TransactionTypeModel transactionTypeModel, string uniqueID)
        {
            TraceMessage.Debug("GetTransactionDataModelWithID begins...");
            TreeViewItemModel transactionDataModel = null;

            if (transactionTypeModel == null)
                return null;

            IEnumerable<TreeViewItemModel> transactionDataModelCol = null;
            try
            {
                transactionDataModelCol = transactionTypeModel.Children.Where(x => x.UniqueID.Equals(uniqueID));
            }
            catch (ArgumentNullException argEx)
            {
                TraceMessage.Error(string.Format("Exception while finding {0} node in the tree." + uniqueID, new object[0]) + argEx);
                return null;
            }
            if (transactionDataModelCol != null && transactionDataModelCol.Count() > 0)
            {
                transactionDataModel = transactionDataModelCol.ElementAt(0);
            }
            TraceMessage.Debug("GetTransactionDataModelWithID ends...");
            return transactionDataModel;
        }

        /// <summary>
        /// True only when the state, type and leaf levels all resolve for this node.
        /// </summary>
        public bool DoesTXNExistInDueTransactionSubTree(INodeData aNode)
        {
            TraceMessage.Debug("DoesTXNExistInDueTransactionSubTree begins...");
            bool doesTxnExistInTree = true;
            TreeViewItemModel transactionDataModel = FindTransctionInTree(aNode);

            if (transactionDataModel == null)
                doesTxnExistInTree = false;

            TraceMessage.Debug("DoesTXNExistInDueTransactionSubTree ends...");
            return doesTxnExistInTree;
        }

        /// <summary>
        /// Uses the node's state, type and leaf IDs in that order and stops with null at the first
        /// level that is missing.
        /// </summary>
        public TreeViewItemModel FindTransctionInTree(INodeData aNode)
        {
            TraceMessage.Debug("FindTransctionInTree begins...");

            TransactionStateModel transactionStateModel = GetTransactionStateModelOfType(aNode.GetStateLevelId());
            if (transactionStateModel == null)
                return null;

            TransactionTypeModel transactionTypeModel = GetTransactionTypeModelOfType(transactionStateModel, aNode.GetTypeLevelId());
            if (transactionTypeModel == null)
                return null;

            TreeViewItemModel transactionDataModel = GetTransactionDataModelWithID(transactionTypeModel, aNode.GetLeafLevelId());
            TraceMessage.Debug("FindTransctionInTree ends...");
            return transactionDataModel;
        }

        /// <summary>
        /// Returns true when the tree was changed. Only items whose due date string equals
        /// DateToday are considered; any other date leaves the tree untouched and returns false.
        /// </summary>
        public bool HandleTransactionAdd(INodeData aDataNode)
        {
            TraceMessage.Debug("HandleTransactionAdd begins...");

            bool isRecordChanged = false;

            string txnDueDateString = string.Empty;
            bool isDue = false;
            // For any other subtree type the date stays empty and isDue stays false, so such a
            // node is never inserted.
            switch (aDataNode.GetNodeSubTreeType())
            {
                case TransactionStateType.DueTransactions:
                    QBTransaction aTxn = (QBTransaction)aDataNode;
                    txnDueDateString = aTxn.DueDateStr;
                    isDue = aTxn.IsTransactionDue();
                    break;
                case TransactionStateType.ToDo:
                    ToDoModelWrapper toDoWrapperObj = (ToDoModelWrapper)aDataNode;
                    // Exact, case-sensitive comparison; any other status leaves the reminder not
                    // due.
                    if (toDoWrapperObj.GetToDoModel.Status.ToDoStatusName == "Active")
                    {
                        isDue = true;
                    }
                    // The date is formatted as yyyy-MM-dd so it can be compared as a string with
                    // DateToday, which therefore has to use the same format to match.
                    txnDueDateString = string.Format("{0:yyyy-MM-dd}", toDoWrapperObj.GetToDoModel.DateTime.ToDoFinalDueDate);
                    break;
            }


            if (txnDueDateString.Equals(AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().DateToday))
            {
                if (DoesTXNExistInDueTransactionSubTree(aDataNode))
                {
                    isRecordChanged = UpdateDueTxn(aDataNode);
                }
                else
                {
                    // The early return below makes a new item that is not due report false even
                    // though this flag was set.
                    isRecordChanged = true;
                    if (!isDue)
                        return false;

                    InsertTxnInTree(aDataNode);
                }
            }
            TraceMessage.Debug("HandleTransactionAdd ends...");
            return isRecordChanged;
        }
     

        

        /// <summary>
        /// Decides between add, delete and refresh for a changed item. Reminders count as due only
        /// while their status name is exactly "Active".
        /// </summary>
        public bool HandleTransactionUpdate(INodeData aDataNode)
        {
            TraceMessage.Debug("HandleTransactionUpdate begins...");
            bool isRecordChanged = false;

            bool isAlreadyDue = false;
            string txnDueDateString = string.Empty;
            switch (aDataNode.GetNodeSubTreeType())
            {
                case TransactionStateType.DueTransactions:
                    QBTransaction aTxn = (QBTransaction)aDataNode;
                    txnDueDateString = aTxn.DueDateStr;
                    isAlreadyDue = aTxn.IsTransactionDue();
                    break;
                case TransactionStateType.ToDo:
                    ToDoModelWrapper toDoWrapperObj = (ToDoModelWrapper)aDataNode;
                    isAlreadyDue = toDoWrapperObj.GetToDoModel.Status.ToDoStatusName == "Active";
                    txnDueDateString = string.Format("{0:yyyy-MM-dd}", toDoWrapperObj.GetToDoModel.DateTime.ToDoFinalDueDate);
                    break;
            }

            //if new txn has due date other than today's date -- should not be stored in the cache
            //if existing txn has due date today, but net has due date other than today remove it

            bool isExistsInCache = DoesTXNExistInDueTransactionSubTree(aDataNode);
            // An unlisted item goes through the add rules, so it is inserted only if it is due and
            // dated today.
            if (!isExistsInCache)
            {
                isRecordChanged = HandleTransactionAdd(aDataNode);
            }

            else if (!isAlreadyDue)
            {
                // An item that is still listed but no longer due, for example a paid-off
                // transaction or a completed reminder, is removed even if its date is still today.
                isRecordChanged = DeleteTreeLeafNode(aDataNode);
            }

            else if (txnDueDateString.Equals(AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().DateToday))
            {
                // Still due and still dated today: refresh the existing leaf and re-sort its
                // siblings.
                isRecordChanged = UpdateDueTxn(aDataNode);
            }

            else
            {
                // Listed and due but with a due date that is no longer today, for example a
                // reminder moved to a later day, so it leaves the pane.
                isRecordChanged = DeleteTreeLeafNode(aDataNode);
            }

            TraceMessage.Debug("HandleTransactionUpdate ends...");
            return isRecordChanged;
        }

        /// <summary>
        /// Removes the item only if it is listed, which keeps DeleteTreeLeafNode's precondition; an
        /// unlisted item returns false.
        /// </summary>
        public bool HandleTransactionDelete(INodeData aNode)
        {
            TraceMessage.Debug("HandleTransactionDelete begins...");
            bool isRecordChanged = false;

            bool isTxnExistInCache = DoesTXNExistInDueTransactionSubTree(aNode);
            if (isTxnExistInCache)
            {
                isRecordChanged = DeleteTreeLeafNode(aNode);
            }
            TraceMessage.Debug("HandleTransactionDelete ends...");
            return isRecordChanged;
        }

        /// <summary>
        /// Orders by the absolute value of Index and then moves items within the same collection
        /// object instead of replacing it. OrderBy is stable, so items with equal keys keep their
        /// current relative order.
        /// </summary>
        private void SortObservableCollection(ObservableCollectionEx<TreeViewItemModel> anObservableCollection, bool sortByDescending)
        {
            //First build a sorted List from the collection.
            List<TreeViewItemModel> aSortedList = null;
            if (sortByDescending)
                aSortedList = anObservableCollection.OrderByDescending(p => Math.Abs(p.Index)).ToList();
            else
                aSortedList = anObservableCollection.OrderBy(p => Math.Abs(p.Index)).ToList();

            //Then move the items of the collection into the sorted order.
            if (aSortedList != null)
            {
                int indexExpectation = 0;
                int currentIndex = 0;
                // After each step the first indexExpectation positions match the sorted list.
                // Example, descending, with Index values [5, -20, 10]: -20 moves from 1 to 0
                // giving [-20, 5, 10], then 10 moves from 2 to 1 giving [-20, 10, 5], and 5 is
                // already at 2.
                foreach (TreeViewItemModel item in aSortedList)
                {
                    currentIndex = anObservableCollection.IndexOf(item);
                    if (indexExpectation != currentIndex)
                        anObservableCollection.Move(currentIndex, indexExpectation);

                    indexExpectation += 1;
                }
            }
        }

        /// <summary>
        /// Adds a leaf for the node, creating its state node and type node first if either is
        /// missing. The new leaf is appended and then sorted into place, after which the type
        /// node's Count is set to its number of leaves.
        /// </summary>
        public void InsertTxnInTree(INodeData aNode)
        {
            TraceMessage.Debug("InsertTxnInTree begins...");

            TransactionStateModel transactionStateModel = GetTransactionStateModelOfType(aNode.GetStateLevelId());
            if (transactionStateModel == null)
            {
                // A new state node starts collapsed and is appended to the end of TxnStates
                // without sorting.
                transactionStateModel = new TransactionStateModel();
                transactionStateModel.UniqueID = aNode.GetStateLevelId();
                transactionStateModel.IsExpanded = false;
                AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().TxnStates.Add(transactionStateModel);
            }


            TransactionTypeModel transactionTypeModel = GetTransactionTypeModelOfType(transactionStateModel, aNode.GetTypeLevelId());
            if (transactionTypeModel == null)
            {
                transactionTypeModel = new TransactionTypeModel(transactionStateModel);
                transactionTypeModel.UniqueID = aNode.GetTypeLevelId();
                // Type nodes are ordered ascending by the absolute value of the node's sorting
                // index, and they are re-sorted only when a new type node is added.
                transactionTypeModel.Index = aNode.GetSortingIndex();
                transactionTypeModel.Name = aNode.GetTypeLevelId();
                transactionTypeModel.Count = 0;
                transactionTypeModel.IsExpanded = false;
                transactionTypeModel.IsVisible = "Visible";
                transactionStateModel.Children.Add(transactionTypeModel);

                //Sort in ascending order
                SortObservableCollection(transactionStateModel.Children, false);
            }

            TreeViewItemModel newNode = null;
            bool sortDescending = false;
            switch (aNode.GetNodeSubTreeType())
            {
                case TransactionStateType.DueTransactions:
                    QBTransaction txn = (QBTransaction)aNode;
                    if (transactionStateModel.Children.Count > 0)
                    {
                        transactionStateModel.Name = AlertsAndNotificationsPaneModel.TRANSACTIONS_DUE_TITLE;
                    }

                    newNode = new TransactionDataModel(transactionTypeModel);
                    newNode.UniqueID = txn.QBUniqueID;
                    // Descending order by remaining balance
                    newNode.Index = Convert.ToDouble(txn.BalanceRemaining);
                    newNode.Name = txn.FullName;
                    ((TransactionDataModel)newNode).BalanceRemaining = Convert.ToDecimal(txn.BalanceRemaining);
                    ((TransactionDataModel)newNode).TransactionData = txn;

                    // The sort compares absolute values, so a balance of -1200 ranks above one of
                    // 300, and 300 ranks above 50.
                    sortDescending = true;
                    break;
                case TransactionStateType.ToDo:
                    ToDoCenter.Model.ToDoModel aToDo = (((ToDoModelWrapper)aNode).GetToDoModel);

                    transactionStateModel.Name = AlertsAndNotificationsPaneModel.TODOS_TITLE;

                    string transactionEntityName = string.Empty;

                    //a failure while loading the entities must not stop reminders from working.
                    try
                    {
                        // Entity loading is attempted while it is not initialized, and any
                        // exception is swallowed so the reminder node is still built, possibly
                        // without the entity prefix.
                        if (!ToDoCenter.Model.ToDoRepository.Instance.IsQbEntitiesInitialized)
                        {
                            ToDoCenter.Model.ToDoRepository.Instance.PopulateQbEntities();
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // set the entity name 
                    if (aToDo.EntityType != null && aToDo.EntityType.CurrentQbEntity != null && !string.IsNullOrEmpty(aToDo.EntityType.CurrentQbEntity.QbEntityName))
                    {
                        transactionEntityName = aToDo.EntityType.CurrentQbEntity.QbEntityName + " : ";
                    }

                    // Each run of whitespace, including line breaks, becomes one space, so
                    // "Call\n\n  back" becomes "Call back", preceded by "EntityName : " when an
                    // entity name is available.
                    transactionEntityName = transactionEntityName + Regex.Replace(aToDo.ToDoDetails, @"\s+", " ");

                    newNode = new ToDoDataModel(transactionTypeModel, aToDo);
                    newNode.UniqueID = aToDo.Id.Value.ToString();
                    newNode.Index = aToDo.DateTime.ToDoFinalDueDate.Ticks; // Ascending order - to get older reminders first.
                    newNode.Name = transactionEntityName;

                    sortDescending = false;
                    break;
            }

            // The node is appended and then sorted, because Add places it at the end regardless of
            // its Index.
            transactionTypeModel.Children.Add(newNode);
            SortObservableCollection(transactionTypeModel.Children, sortDescending);

            // The type node's Count mirrors its leaf count, and the state node's Count is reset to
            // 0 on every insert.
            transactionTypeModel.Count = transactionTypeModel.Children.Count;
            transactionStateModel.Count = 0;
            TraceMessage.Debug("InsertTxnInTree ends...");
        }

        /// <summary>
        /// Throws when the item is not in the tree. Callers check that it exists before calling
        /// this. It returns true once the leaf is updated.
        /// </summary>
        public bool UpdateDueTxn(INodeData aNode)
        {
            TraceMessage.Debug("UpdateDueTxn begins...");
            bool isRecordChanged = false;
            bool sortDescending = false;

            // The parent is read before the update so that the siblings can be re-sorted after the
            // leaf's sort key changes.
            TreeViewItemModel tmpTxnModel = FindTransctionInTree(aNode);
            TreeViewItemModel parentNode = tmpTxnModel.Parent;

            switch (aNode.GetNodeSubTreeType())
            {
                case TransactionStateType.DueTransactions:
                    QBTransaction txn = (QBTransaction)aNode;
                    TransactionDataModel txnModel = (TransactionDataModel)tmpTxnModel;
                    // Updates the existing leaf in place from the new transaction data, so the
                    // tree keeps the same node object.
                    txnModel.UpdateStateUsingTXN(txn);
                    tmpTxnModel = txnModel;
                    sortDescending = true;
                    break;
                case TransactionStateType.ToDo:
                    ToDoCenter.Model.ToDoModel aToDo = (((ToDoModelWrapper)aNode).GetToDoModel);
                    ToDoDataModel toDoModel = (ToDoDataModel)tmpTxnModel;
                    toDoModel.UpdateStateUsingToDo(aToDo);
                    sortDescending = false;
                    break;
            }

            //Sort according to changed value
            SortObservableCollection(parentNode.Children, sortDescending);
            isRecordChanged = true;
            TraceMessage.Debug("UpdateDueTxn ends...");
            return isRecordChanged;
        }
        /// <summary>
        /// Requires the leaf to exist, because a null result from FindTransctionInTree makes the
        /// Parent access throw. Removes the leaf and, if its type node becomes empty, the type node
        /// too.
        /// </summary>
        public bool DeleteTreeLeafNode(INodeData aNode)
        {
            TraceMessage.Debug("DeleteTreeLeafNode begins...");
            bool isRecordChanged = false;
            TreeViewItemModel tmpTxnModel = FindTransctionInTree(aNode);
            TransactionTypeModel parentTypeModel = ((TransactionTypeModel)tmpTxnModel.Parent);

            isRecordChanged = parentTypeModel.Children.Remove(tmpTxnModel);

            int noOfTxnToDos = parentTypeModel.Children.Count;
            // Example: a type node with three leaves keeps two and its Count becomes 2; a type
            // node that had one leaf is removed from its state node instead.
            if (noOfTxnToDos > 0)
            {
                parentTypeModel.Count = noOfTxnToDos;
                parentTypeModel.Parent.Count = 0;
            }
            else
            {
                TransactionStateModel transactionStateModel = ((TransactionStateModel)parentTypeModel.Parent);
                // In this branch the return value comes from removing the type node. The state
                // node itself stays in TxnStates even when it has no children, and is only
                // collapsed.
                isRecordChanged = transactionStateModel.Children.Remove(parentTypeModel);

                parentTypeModel = null;

                if (transactionStateModel.Children.Count == 0)
                    transactionStateModel.IsExpanded = false;

                transactionStateModel.Count = 0;
            }
            TraceMessage.Debug("DeleteTreeLeafNode ends...");
            return isRecordChanged;
        }

    }

}
