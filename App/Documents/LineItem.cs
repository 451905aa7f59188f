/*
 * Stores one inventory line's data in private fields reached through get/set method pairs, with
 * Description as the only auto-property. Each setter assigns its value as given, so stock,
 * reorderLevel, minStock and maxStock are never compared or kept in range here.
 */
using System;

namespace App.Documents
{
    public class LineItem
    {
        private int quantity;
        private string sku;
        private string unit;
        private string barcode;
        /// <summary>
        /// Null means no limit has been set; a new item starts with both minStock and maxStock
        /// null, and nothing rejects a minStock above maxStock.
        /// </summary>
        private int? minStock;
        private int? maxStock;
        /// <summary>
        /// Nullable, so null separates an unset price from a price of 0; no rounding is applied on
        /// set.
        /// </summary>
        private double? unitPrice;
        private string supplier;
        private int reorderLevel;
        private int stock;
        private string location;
        private int? batch;
        private string color;
        private string model;
        private string brand;
        /// <summary>
        /// A new item starts with isActive true, and only SetIsActive(false) clears it.
        /// </summary>
        private bool isActive = true;
        private string remarks;
        /// <summary>
        /// Not nullable, so until SetLastChecked is called this holds default(DateTime), which is
        /// DateTime.MinValue, rather than null.
        /// </summary>
        private DateTime lastChecked;

        public int GetQuantity() => quantity;
        public void SetQuantity(int value) => quantity = value;

        public string Description { get; set; }

        public string GetSku() => sku;
        public void SetSku(string value) => sku = value;

        public string GetUnit() => unit;
        public void SetUnit(string value) => unit = value;

        public string GetBarcode() => barcode;
        public void SetBarcode(string value) => barcode = value;

        public int? GetMinStock() => minStock;
        public void SetMinStock(int? value) => minStock = value;

        public int? GetMaxStock() => maxStock;
        public void SetMaxStock(int? value) => maxStock = value;

        public double? GetUnitPrice() => unitPrice;
        public void SetUnitPrice(double? value) => unitPrice = value;

        public string GetSupplier() => supplier;
        public void SetSupplier(string value) => supplier = value;

        public int GetReorderLevel() => reorderLevel;
        public void SetReorderLevel(int value) => reorderLevel = value;

        public int GetStock() => stock;
        public void SetStock(int value) => stock = value;

        public string GetLocation() => location;
        public void SetLocation(string value) => location = value;

        public int? GetBatch() => batch;
        public void SetBatch(int? value) => batch = value;

        public string GetColor() => color;
        public void SetColor(string value) => color = value;

        public string GetModel() => model;
        public void SetModel(string value) => model = value;

        public string GetBrand() => brand;
        public void SetBrand(string value) => brand = value;

        public bool GetIsActive() => isActive;
        public void SetIsActive(bool value) => isActive = value;

        public string GetRemarks() => remarks;
        public void SetRemarks(string value) => remarks = value;

        public DateTime GetLastChecked() => lastChecked;
        public void SetLastChecked(DateTime value) => lastChecked = value;
    }
}
