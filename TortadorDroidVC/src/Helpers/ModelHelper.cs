/*
 * Defines the app's data shapes as public classes and enums nested inside ModelHelper, all plain
 * auto-property bags with no behaviour, validation or constructors. Aggregates such as
 * UserDataResponse, User and VcEntries hold other nested types by reference, and every list-typed
 * member starts as null because nothing initialises it. Several shapes repeat with small
 * differences (VehicleData and Vehicles, Code and VcCode, Asset and VcAsset, Signature and
 * VcSignatures) and share no base type, so a field added to one is not added to the other. Most
 * *Helper classes pair an int EntryId with one payload so both travel as a single object.
 */
using System;
using System.Collections.Generic;

namespace Tortador.DroidVC.Helpers
{
    /// <summary>
    /// ModelHelper has no members of its own besides these nested types, so code outside names them
    /// as ModelHelper.User, ModelHelper.VcEntries and so on.
    /// </summary>
    public class ModelHelper
    {
        /// <summary>
        /// Same nine fields as Vehicles apart from the id name; the two are separate types and
        /// nothing here converts one into the other.
        /// </summary>
        public class VehicleData
        {
            public int VehicleDataId { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }
            public string CarReg { get; set; }
            public string BodyStyle { get; set; }
            public string Colour { get; set; }
            public string Doors { get; set; }
            public string FuelType { get; set; }
            public string Gears { get; set; }
        }

        /// <summary>
        /// Property names keep their lower-case underscore spelling, so any name-based mapping must
        /// match those keys exactly. userdata is a plain string rather than a UserDataResponse, so
        /// turning it into one is a separate step, and expires_in (int) and tokenExpires (string)
        /// are not linked or parsed here.
        /// </summary>
        public class LoginResponse
        {
            public string access_token { get; set; }

            public string token_type { get; set; }

            public int expires_in { get; set; }

            public string userdata { get; set; }

            public string tokenExpires { get; set; }
        }

        /// <summary>
        /// Customer and User are strings here, unlike the Customer and User classes below. Role
        /// falls back to AccountType.God, the value 0, when it is never set.
        /// </summary>
        public class UserDataResponse
        {
            public string Customer { get; set; }
            public string User { get; set; }
            public int UserId { get; set; }
            public AccountType Role { get; set; }
            public UserSettings UserSettings { get; set; }
            public CustomerSettings CustomerSettings { get; set; }

        }
        public class UserSettings
        {
            public int UserSettingsId { get; set; }

            public bool isNumberPlateRead { get; set; }

            public string isPlateCountry { get; set; }

            /// <summary>
            /// The camera values are plain ints with no range enforced; unset they are 0.
            /// </summary>
            public int CameraWidth { get; set; }

            public int CameraHeight { get; set; }

            public int CameraQuality { get; set; }

            public string CameraOrientation { get; set; }

            public bool isStockSignatureRequired { get; set; }

            public int CarWashLocationId { get; set; }

            public bool isImageRequired { get; set; }
        }
        public class CustomerSettings
        {
            public int CustomerSettingsId { get; set; }

            public bool IsActive { get; set; }

            /// <summary>
            /// CreatedAt is non-nullable and reads as DateTime.MinValue when never set, whereas
            /// LastPaid and ActiveUntil can be null to mean no value.
            /// </summary>
            public DateTime CreatedAt { get; set; }

            public DateTime? LastPaid { get; set; }

            public bool FreeService { get; set; }

            public string QrIdentyfier { get; set; }

            public int AllowedUsers { get; set; }

            public int AllowedWorkers { get; set; }

            /// <summary>
            /// Nothing checks that WorkerNoRangeMin is at most WorkerNoRangeMax; both default to 0.
            /// </summary>
            public int WorkerNoRangeMin { get; set; }

            public int WorkerNoRangeMax { get; set; }

            public string WorkerNoRangePrefix { get; set; }

            public bool AutoEmailWorkers { get; set; }

            // Modules List
            public bool isModuleFleet { get; set; }
            public bool isModuleTask { get; set; }
            public bool isModuleStock { get; set; }
            public bool isModuleWorksheet { get; set; }
            public bool isModuleForms { get; set; }
            public bool isModuleHandover { get; set; }
            public bool isModuleMovements { get; set; }
            public bool isModuleCarWash { get; set; }
            public bool isModuleDamage { get; set; }

            // Lookup
            public bool isDvlaLookupEnabled { get; set; }
            public bool isGMapsLookupEnabled { get; set; }

            // Features
            public bool isStockClientVisable { get; set; }

            public DateTime? ActiveUntil { get; set; }

        }

        public class Customer
        {
            public int CustomerId { get; set; }
            public string Name { get; set; }
            public string Address { get; set; }
            public string PostCode { get; set; }

            /// <summary>
            /// Holds the whole CustomerSettings object by reference, so it is null until assigned.
            /// </summary>
            public virtual CustomerSettings CustomerSettings { get; set; }

        }

        public class Asset
        {
            public int AssetId { get; set; }

            public string FileName { get; set; }

            public string EndPoint { get; set; }

            public string FileType { get; set; }

            public string FileSize { get; set; }

            /// <summary>
            /// Defaults to ImgState.Before when not set. FileSize is text, not a number, in both
            /// Asset and VcAsset.
            /// </summary>
            public ImgState ImgState { get; set; }
        }

        public class User
        {
            public int UserId { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string Username { get; set; }

            public string Email { get; set; }

            public string Phone { get; set; }

            public string Password { get; set; }

            public string Salt { get; set; }

            public bool IsActive { get; set; }

            public DateTime? LastLogin { get; set; }

            public DateTime CreatedAt { get; set; }

            public string Token { get; set; }

            /// <summary>
            /// A nullable DateTime here, while LoginResponse.tokenExpires is a string; nothing in
            /// this file converts between them.
            /// </summary>
            public DateTime? TokenExpires { get; set; }

            /// <summary>
            /// Defaults to AccountType.God, the value 0, when not set.
            /// </summary>
            public AccountType AccountType { get; set; }

            public virtual Customer Customer { get; set; }

            public virtual UserSettings Settings { get; set; }

        }


        public class Vehicles
        {
            public int VehiclesId { get; set; }

            public string Make { get; set; }

            public string Model { get; set; }

            public string CarReg { get; set; }

            public string BodyStyle { get; set; }

            public string Colour { get; set; }

            public string Doors { get; set; }

            public string FuelType { get; set; }

            public string Gears { get; set; }
        }


        public class Code
        {
            public int CodeId { get; set; }

            public string Name { get; set; }

            public string QrCode { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Prices are double, so arithmetic with the decimal fuel values in VcFuel and
            /// VcServiceNote needs an explicit conversion.
            /// </summary>
            public double OpsPrice { get; set; }

            public double CusPrice { get; set; }

            public bool isActive { get; set; }

        }

        public class Signature
        {
            public int SignatureId { get; set; }

            public string Endpoint { get; set; }

            public string Name { get; set; }

            /// <summary>
            /// Defaults to SignatureType.Engineer when not set; VcSignatures has no type field at
            /// all.
            /// </summary>
            public SignatureType Type { get; set; }
        }

        public class VcCustomer
        {
            public int VcCustomerId { get; set; }

            public string Name { get; set; }

            public string Logo { get; set; }

            public string Address { get; set; }

            public string PostCode { get; set; }

            public int RowsToIgnore { get; set; }

            public int ColumnsToGet { get; set; }

            /// <summary>
            /// Links to a customer only by its int id, not by a Customer reference.
            /// </summary>
            public int CustomerId { get; set; }
        }

        public class VcService
        {
            public int VcServiceId { get; set; }

            public string Name { get; set; }

            public bool IsRequired { get; set; }

            public bool IsActive { get; set; }

            public virtual VcCustomer VcCustomer { get; set; }
        }

        public class VcFleet
        {
            public int VcFleetId { get; set; }

            public string Make { get; set; }

            public string Model { get; set; }

            public string MakeFullText { get; set; }

            public string ModelFullText { get; set; }

            public string CarReg { get; set; }

            public string Vin { get; set; }

            public string BodyStyle { get; set; }

            public string Colour { get; set; }

            public string Doors { get; set; }

            public string FuelType { get; set; }

            public string Gears { get; set; }

            /// <summary>
            /// Marks deletion with a flag, so the object stays in place and readers must filter on
            /// it.
            /// </summary>
            public bool isDeleted { get; set; }

            public string Note { get; set; }

            public virtual VcCustomer Customer { get; set; }
        }

        /// <summary>
        /// Each reference and list here is null until assigned, so readers must check each part
        /// before use.
        /// </summary>
        public class VcEntries
        {
            public int VcEntriesId { get; set; }

            public DateTime CreatedAt { get; set; }

            public DateTime? CompletedAt { get; set; }

            public string AddedBy { get; set; }

            public int UserId { get; set; }

            public int VcCustomerId { get; set; }

            public virtual VcFleet Vehicle { get; set; }

            public virtual VcServiceNote VcServiceNote { get; set; }

            public virtual VcDamage VcDamage { get; set; }

            /// <summary>
            /// The list itself is null by default; create it before adding codes.
            /// </summary>
            public virtual List<VcCode> VcCodes { get; set; }

            public virtual VcFuel VcFuel { get; set; }

            public virtual VcParkingBay VcParkingBay { get; set; }

            public virtual VcSignatures VcSignatures { get; set; }

            public virtual VcDiagram VcDiagram { get; set; }

            public bool IsDeleted { get; set; }
        }

        public class VcAsset
        {
            public int VcAssetId { get; set; }

            public string FileName { get; set; }

            public string EndPoint { get; set; }

            public string FileType { get; set; }

            public string FileSize { get; set; }

            public string Notes { get; set; }
        }

        public class VcDamage
        {
            public int VcDamageId { get; set; }

            public string Note { get; set; }

            /// <summary>
            /// Defaults to DamageStatus.Open when not set.
            /// </summary>
            public DamageStatus Status { get; set; }

            public virtual List<VcAsset> Images { get; set; }
        }

        public class VcCode
        {
            public int VcCodeId { get; set; }

            public string Name { get; set; }

            public string QrCode { get; set; }

            public string Description { get; set; }

            public double OpsPrice { get; set; }

            public double CusPrice { get; set; }

            public bool isActive { get; set; }

            /// <summary>
            /// The isParkingArea, isFuel and isQuantity flags are separate bools, so nothing here
            /// stops more than one being true at once.
            /// </summary>
            public bool isParkingArea { get; set; }

            public bool isFuel { get; set; }

            public bool isQuantity { get; set; }

            /// <summary>
            /// Defaults to FuelType.None when not set.
            /// </summary>
            public FuelType FuelType { get; set; }

            public int VcCustomerId { get; set; }

            /// <summary>
            /// Carries both VcCustomerId and CustomerId as independent ints; nothing here keeps
            /// them consistent.
            /// </summary>
            public int CustomerId { get; set; }

            public double Quantity { get; set; }

        }

        public class VcFuel
        {
            public int VcFuelId { get; set; }

            /// <summary>
            /// All four amounts are decimal and default to 0.
            /// </summary>
            public decimal Oil { get; set; }

            public decimal Petrol { get; set; }

            public decimal Diesel { get; set; }

            public decimal AdBlue { get; set; }
        }


        public class VcParkingBay
        {
            public int VcParkingBayId { get; set; }

            public string ParkingBay { get; set; }

            public string Notes { get; set; }

            public string ImageUrl { get; set; }
        }

        public class VcServiceNote
        {
            public int VcServiceNoteId { get; set; }

            public int Mileage { get; set; }

            public decimal Fuel { get; set; }

            public string Notes { get; set; }
        }

        public class VcSignatures
        {
            public int VcSignaturesId { get; set; }

            public string Endpoint { get; set; }

            public string Name { get; set; }
        }

        public class CodesHelper
        {
            /// <summary>
            /// Wraps one VcCode with a separate IsSelected flag, leaving the code object itself
            /// unchanged.
            /// </summary>
            public VcCode Code { get; set; }
            public bool IsSelected { get; set; }
        }

        public class CodePostHelper
        {
            public int EntryId { get; set; }
            /// <summary>
            /// Null until assigned, like the other lists in this file.
            /// </summary>
            public List<VcCode> Codes { get; set; }
        }


        public class ParkingHelper
        {
            public int EntryId { get; set; }
            /// <summary>
            /// Sends a code id alongside the parking bay details for the same EntryId.
            /// </summary>
            public int CodeId { get; set; }
            public VcParkingBay ParkingBay { get; set; }
        }

        public class SignatureHelper
        {
            public int EntryId { get; set; }
            public VcSignatures Signature { get; set; }
        }

        public class DamagesHelper
        {
            public int EntryId { get; set; }
            public VcDamage Damage { get; set; }
        }

        /// <summary>
        /// A flattened row: service name and car registration are copied in as strings rather than
        /// held as VcService or VcFleet references.
        /// </summary>
        public class ServiceListHelper
        {
            public int EntryId { get; set; }

            public int VcCustomerId { get; set; }

            public string ServiceName { get; set; }

            public string CarReg { get; set; }

            public bool IsCompleted { get; set; }

            public bool IsRequired { get; set; }
        }

        public class DiagramHelper
        {
            public int EntryId { get; set; }
            public VcDiagram Diagram { get; set; }
        }

        public class VcDiagram
        {
            public int VcDiagramId { get; set; }
            /// <summary>
            /// Null until assigned; MainImage and ConvertedImage are kept as separate strings.
            /// </summary>
            public virtual List<VcPoints> Points { get; set; }
            public string MainImage { get; set; }
            public string ConvertedImage { get; set; }
        }

        public class VcPoints
        {
            public int VcPointsId { get; set; }
            /// <summary>
            /// Holds two coordinate pairs, x/y and Xp/Yp, next to the ScreenWidth and ScreenHeight;
            /// no conversion between them happens in this class.
            /// </summary>
            public float x { get; set; }
            public float y { get; set; }
            public int Position { get; set; }
            public float Xp { get; set; }
            public float Yp { get; set; }
            public int ScreenWidth { get; set; }
            public int ScreenHeight { get; set; }
            public string DamageType { get; set; }
            public string DamageNotes { get; set; }
            public List<VcAsset> AdditionalImages { get; set; }
            public bool Existing { get; set; }
        }

        /// <summary>
        /// Members have no explicit values, so God is 0 and User is 7; inserting or reordering a
        /// member shifts the numbers of all members after it.
        /// </summary>
        public enum AccountType
        {
            God,
            CustomerAdmin,
            CustomerManager,
            CustomerRequester,
            Employee,
            Manager,
            Admin,
            User
        }

        public enum DamageStatus
        {
            /// <summary>
            /// Open is 0, Pending 1 and Fixed 2, following declaration order.
            /// </summary>
            Open,
            Pending,
            Fixed
        }

        public enum FuelType
        {
            /// <summary>
            /// None comes first, so it is the value 0 and the default for an unset FuelType.
            /// </summary>
            None,
            Petrol,
            Diesel,
            Oil,
            AdBlue
        }

        public enum ImgState
        {
            Before,
            After
        }

        public enum SignatureType
        {
            Engineer,
            Customer,
            User
        }
    }
}
