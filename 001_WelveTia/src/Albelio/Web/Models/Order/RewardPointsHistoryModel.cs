using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.OData.Client;


namespace Albelio.Web.Models.Order
{
    [OriginalName("RewardPointsHistoryModel")]
    public class RewardPointsHistoryModel : INotifyPropertyChanged
    {
        #region Factory Method
        /// <summary>
        /// Create a new RewardPointsHistoryModel object.
        /// </summary>
        /// <param name="points">Initial value of Points.</param>
        /// <param name="createdOn">Initial value of CreatedOn.</param>
        /// <param name="ID">Initial value of ID.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static RewardPointsHistoryModel CreateRewardPointsHistoryModel(int points, System.DateTimeOffset createdOn, int ID)
        {
            return new RewardPointsHistoryModel
            {
            	Points = points,
            	CreatedOn = createdOn,
            	Id = ID,
            };
        }

        #endregion
        #region Fields
    
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Points;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PointsBalance;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Message;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _CreatedOn;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.DateTimeOffset> _EndDate;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CreatedOnText;
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Id;		
        #endregion
        #region Properties
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Points")]
        [Required(ErrorMessage="Points is required.")]
        public virtual int Points {
        	get {
        		return this._Points;
        	}
        	set {
        		this._Points = value;
        		this.OnPropertyChanged("Points");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("PointsBalance")]
        public virtual string PointsBalance {
        	get {
        		return this._PointsBalance;
        	}
        	set {
        		this._PointsBalance = value;
        		this.OnPropertyChanged("PointsBalance");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Message")]
        public virtual string Message {
        	get {
        		return this._Message;
        	}
        	set {
        		this._Message = value;
        		this.OnPropertyChanged("Message");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CreatedOn")]
        [Required(ErrorMessage="CreatedOn is required.")]
        public virtual System.DateTimeOffset CreatedOn {
        	get {
        		return this._CreatedOn;
        	}
        	set {
        		this._CreatedOn = value;
        		this.OnPropertyChanged("CreatedOn");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("EndDate")]
        public virtual System.Nullable<System.DateTimeOffset> EndDate {
        	get {
        		return this._EndDate;
        	}
        	set {
        		this._EndDate = value;
        		this.OnPropertyChanged("EndDate");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("CreatedOnText")]
        public virtual string CreatedOnText {
        	get {
        		return this._CreatedOnText;
        	}
        	set {
        		this._CreatedOnText = value;
        		this.OnPropertyChanged("CreatedOnText");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Id")]
        [Required(ErrorMessage="Id is required.")]
        public virtual int Id {
        	get {
        		return this._Id;
        	}
        	set {
        		this._Id = value;
        		this.OnPropertyChanged("Id");
        	}
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DynamicProperties")]
        [ContainerProperty()]
        public virtual System.Collections.Generic.IDictionary<string, object> DynamicProperties {
        	get {
        		return this._DynamicProperties;
        	}
        	set {
        		this._DynamicProperties = value;
        		this.OnPropertyChanged("DynamicProperties");
        	}
        }

        #endregion
        #region ICollection<T> helpers
    
        #endregion
        #region Changed event handler
    
        /// <summary>Occurs when the value of a property changes.</summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        ///<param name="property">The property that has a new value.</param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
        
        #region Dynamic Properties
        
        /// <summary>
        /// Gets a dictionary of dynamic properties that have been set on this instance, but which do not correspond to known properties.
        /// </summary>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private IDictionary<string, object> _DynamicProperties = new Dictionary<string, object>();
        #endregion
    }
}
