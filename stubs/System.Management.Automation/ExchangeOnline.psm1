# Stand-in for the Exchange Online cmdlets that an imported remote session gives, written from their
# callers in AlteTiaLibrary (PSRemoteScripts, PSFunctions, PSFunctionSelector) for AlteTia on Mono;
# only the cmdlets and parameters those scripts pass. Import-PSSession (ExchangeOnlineSession.ps1)
# loads it with the tenant's domain and data file. The data file is plain JSON:
#   { "OrganizationalUnit": "OU=<tenant>,OU=...,DC=...", "Recipients": [ { "Name": .., "RecipientType": ..,
#     "Guid": .., "Alias": .., "EmailAddresses": [..], <any other property>: .. } ] }
# Every cmdlet reads the file and writes it back after a change. Manager and Members hold names.
# Distinguished names are "CN=<Name>," + OrganizationalUnit; Manager, Members and Identity are shown
# as canonical names. Errors for names and addresses in use carry the ids the callers test for.
param(
    [string]$Tenant,
    [string]$DataFile
)

$script:Tenant = $Tenant
$script:DataFile = $DataFile

# properties of the recipient object (Get-Recipient); the rest of a record is shown by Get-User,
# Get-Contact and Get-Group
$script:RecipientProperties = @('Name', 'Alias', 'DisplayName', 'RecipientType', 'RecipientTypeDetails', 'Identity',
    'DistinguishedName', 'Guid', 'ObjectClass', 'EmailAddresses', 'PrimarySmtpAddress', 'ExternalEmailAddress',
    'HiddenFromAddressListsEnabled', 'Capabilities') + (1..15 | ForEach-Object { "CustomAttribute$_" })
$script:PersonProperties = @('FirstName', 'LastName', 'Initials', 'Title', 'Department', 'Company', 'Office', 'Phone',
    'MobilePhone', 'HomePhone', 'Fax', 'Pager', 'OtherFax', 'OtherHomePhone', 'OtherTelephone', 'StreetAddress', 'City',
    'PostalCode', 'StateOrProvince', 'PostOfficeBox', 'WebPage', 'Notes', 'Manager', 'SimpleDisplayName', 'SamAccountName',
    'WindowsEmailAddress')
$script:GroupProperties = @('Members', 'ManagedBy', 'Notes', 'Manager', 'SimpleDisplayName', 'SamAccountName', 'WindowsEmailAddress')
$script:MultiValued = @('EmailAddresses', 'Capabilities', 'OtherFax', 'OtherHomePhone', 'OtherTelephone', 'Members', 'ManagedBy')
$script:ObjectClasses = @{
    UserMailbox = @('top', 'person', 'organizationalPerson', 'user')
    MailUser = @('top', 'person', 'organizationalPerson', 'user')
    MailContact = @('top', 'person', 'organizationalPerson', 'contact')
    MailUniversalDistributionGroup = @('top', 'group')
    DynamicDistributionGroup = @('top', 'msExchDynamicDistributionList')
}

# the properties each Set- cmdlet takes (besides Identity), and the recipient types it works on
$customAttributes = (1..15 | ForEach-Object { "CustomAttribute$_" }) -join ','
$script:SetCmdlets = @{
    'Set-MailContact' = @(@('MailContact'), ('Alias,DisplayName,EmailAddresses,ExternalEmailAddress,HiddenFromAddressListsEnabled,PrimarySmtpAddress,SimpleDisplayName,WindowsEmailAddress,' + $customAttributes))
    'Set-Contact' = @(@('MailContact'), 'City,Company,Department,DisplayName,Fax,FirstName,HomePhone,Initials,LastName,Manager,MobilePhone,Notes,Office,OtherFax,OtherHomePhone,OtherTelephone,Pager,Phone,PostalCode,PostOfficeBox,SimpleDisplayName,StateOrProvince,StreetAddress,Title,WebPage,WindowsEmailAddress')
    'Set-Mailbox' = @(@('UserMailbox'), ('Alias,DisplayName,EmailAddresses,HiddenFromAddressListsEnabled,Office,PrimarySmtpAddress,SamAccountName,SimpleDisplayName,WindowsEmailAddress,' + $customAttributes))
    'Set-MailUser' = @(@('MailUser'), ('Alias,DisplayName,EmailAddresses,ExternalEmailAddress,HiddenFromAddressListsEnabled,PrimarySmtpAddress,SamAccountName,SimpleDisplayName,WindowsEmailAddress,' + $customAttributes))
    'Set-User' = @(@('UserMailbox', 'MailUser'), 'City,Company,Department,DisplayName,Fax,FirstName,HomePhone,Initials,LastName,Manager,MobilePhone,Notes,Office,OtherFax,OtherHomePhone,OtherTelephone,Pager,Phone,PostalCode,PostOfficeBox,SamAccountName,SimpleDisplayName,StateOrProvince,StreetAddress,Title,WebPage,WindowsEmailAddress')
    'Set-Group' = @(@('MailUniversalDistributionGroup'), 'DisplayName,Manager,Notes,SimpleDisplayName,WindowsEmailAddress')
    'Set-DistributionGroup' = @(@('MailUniversalDistributionGroup'), ('Alias,DisplayName,EmailAddresses,HiddenFromAddressListsEnabled,ManagedBy,PrimarySmtpAddress,SimpleDisplayName,WindowsEmailAddress,' + $customAttributes))
    'Set-DynamicDistributionGroup' = @(@('DynamicDistributionGroup'), ('Alias,DisplayName,EmailAddresses,HiddenFromAddressListsEnabled,ManagedBy,Notes,PrimarySmtpAddress,SimpleDisplayName,WindowsEmailAddress,' + $customAttributes))
}

function Read-Tenant
{
    Get-Content -LiteralPath $script:DataFile -Raw | ConvertFrom-Json -AsHashtable -DateKind String
}

function Save-Tenant($data)
{
    Set-Content -LiteralPath $script:DataFile -Value (ConvertTo-Json -InputObject $data -Depth 8) -Encoding utf8
}

function Get-DistinguishedName($data, $record)
{
    'CN=' + ($record.Name -replace ',', '\,') + ',' + $data.OrganizationalUnit
}

# the canonical name of a distinguished name: the DC parts joined by dots, then the other parts in
# reverse order
function Get-CanonicalName($distinguishedName)
{
    $parts = [regex]::Split($distinguishedName, '(?<!\\),')
    $domain = @($parts | Where-Object { $_ -like 'DC=*' } | ForEach-Object { $_.Substring(3) }) -join '.'
    $path = @($parts | Where-Object { $_ -notlike 'DC=*' } | ForEach-Object { $_.Substring($_.IndexOf('=') + 1) -replace '\\,', ',' })
    [array]::Reverse($path)
    if ($path.Count -gt 0)
    {
        $path[$path.Count - 1] = $path[$path.Count - 1] -replace '/', '\/'
    }
    (@($domain) + $path) -join '/'
}

function Get-Addresses($record)
{
    @($record.EmailAddresses) + @($record.ExternalEmailAddress) | Where-Object { $_ } | ForEach-Object { $_ -replace '^smtp:', '' }
}

function Test-Identity($data, $record, [string]$identity)
{
    $identity = $identity.Trim()
    if ($identity -eq '')
    {
        return $false
    }
    $address = $identity -replace '^smtp:', ''
    if ($identity.Contains('*'))
    {
        return ($record.Name -like $identity -or $record.Alias -like $identity -or $record.DisplayName -like $identity -or @(Get-Addresses $record | Where-Object { $_ -like $address }).Count -gt 0)
    }
    $distinguishedName = Get-DistinguishedName $data $record
    return ($identity -eq $record.Name -or $identity -eq $record.Alias -or $identity -eq $record.Guid -or
        $identity -eq $distinguishedName -or $identity -eq (Get-CanonicalName $distinguishedName) -or
        @(Get-Addresses $record | Where-Object { $_ -eq $address }).Count -gt 0)
}

# the records an identity names: a string, or an object from an earlier cmdlet (by its Guid)
function Find-Record($data, $identity, [string[]]$types)
{
    $records = @($data.Recipients | Where-Object { $null -eq $types -or $types -contains $_.RecipientType })
    if ($null -ne $identity -and $null -ne $identity.Guid -and $identity -isnot [string])
    {
        $guid = [string]$identity.Guid
        return @($records | Where-Object { $_.Guid -eq $guid })
    }
    $text = [string]$identity
    @($records | Where-Object { Test-Identity $data $_ $text })
}

function Write-NotFound($cmdlet, $identity)
{
    $exception = [System.Management.Automation.ItemNotFoundException]::new("The operation couldn't be performed because object '$identity' couldn't be found on '$($script:Tenant)'.")
    $cmdlet.WriteError([System.Management.Automation.ErrorRecord]::new($exception, 'ManagementObjectNotFoundException', [System.Management.Automation.ErrorCategory]::ObjectNotFound, [string]$identity))
}

function Write-InUse($cmdlet, [string]$errorId, [string]$message, $target)
{
    $exception = [System.InvalidOperationException]::new($message)
    $cmdlet.WriteError([System.Management.Automation.ErrorRecord]::new($exception, $errorId, [System.Management.Automation.ErrorCategory]::ResourceExists, $target))
}

function Get-Value($record, [string]$name)
{
    $value = $record[$name]
    if ($script:MultiValued -contains $name)
    {
        return , [object[]]@($value | Where-Object { $null -ne $_ })
    }
    return $value
}

function ConvertTo-Recipient($data, $record)
{
    $distinguishedName = Get-DistinguishedName $data $record
    $primary = @($record.EmailAddresses | Where-Object { $_ -clike 'SMTP:*' } | Select-Object -First 1)
    $object = [ordered]@{
        Name = $record.Name
        Alias = $record.Alias
        DisplayName = $record.DisplayName
        RecipientType = $record.RecipientType
        RecipientTypeDetails = $record.RecipientType
        Identity = Get-CanonicalName $distinguishedName
        DistinguishedName = $distinguishedName
        Guid = [guid]$record.Guid
        ObjectClass = [object[]]$script:ObjectClasses[$record.RecipientType]
        EmailAddresses = Get-Value $record 'EmailAddresses'
        PrimarySmtpAddress = if ($primary.Count -gt 0) { $primary[0].Substring(5) } else { $null }
        ExternalEmailAddress = $record.ExternalEmailAddress
        HiddenFromAddressListsEnabled = [bool]$record.HiddenFromAddressListsEnabled
        Capabilities = Get-Value $record 'Capabilities'
    }
    foreach ($number in 1..15)
    {
        $object["CustomAttribute$number"] = $record["CustomAttribute$number"]
    }
    [pscustomobject]$object
}

# the Get-User / Get-Contact / Get-Group view of a record
function ConvertTo-Detail($data, $record, [string[]]$names)
{
    $distinguishedName = Get-DistinguishedName $data $record
    $object = [ordered]@{
        Name = $record.Name
        Identity = Get-CanonicalName $distinguishedName
        DistinguishedName = $distinguishedName
        Guid = [guid]$record.Guid
        RecipientType = $record.RecipientType
        DisplayName = $record.DisplayName
    }
    foreach ($name in $names)
    {
        $value = Get-Value $record $name
        if ($name -eq 'Manager' -and $value)
        {
            $value = Get-CanonicalName ('CN=' + ($value -replace ',', '\,') + ',' + $data.OrganizationalUnit)
        }
        if ($name -eq 'Members' -or $name -eq 'ManagedBy')
        {
            $value = [object[]]@($value | ForEach-Object { Get-CanonicalName ('CN=' + ($_ -replace ',', '\,') + ',' + $data.OrganizationalUnit) })
        }
        $object[$name] = $value
    }
    [pscustomobject]$object
}

function ConvertTo-FilterScript($filter)
{
    $text = if ($filter -is [scriptblock]) { $filter.ToString() } else { [string]$filter }
    $text = [regex]::Replace($text, '(?<![\$\.\w-])([A-Za-z][A-Za-z0-9]*)(?=\s+-(eq|ne|like|notlike|gt|ge|lt|le)\b)', '$$_.$1')
    $text = [regex]::Replace($text, '-eq(\s+(["''])[^"'']*\*[^"'']*\2)', '-like$1')
    [scriptblock]::Create($text)
}

function Get-Recipient
{
    [CmdletBinding()]
    param(
        [Parameter(Position = 0)]
        [object]$Identity,
        [string[]]$RecipientType,
        [object]$ResultSize = 1000,
        [object]$Filter
    )
    $data = Read-Tenant
    $records = @($data.Recipients | Where-Object { -not $RecipientType -or $RecipientType -contains $_.RecipientType })
    if ($PSBoundParameters.ContainsKey('Identity'))
    {
        $records = @(Find-Record $data $Identity $RecipientType)
        if ($records.Count -eq 0)
        {
            Write-NotFound $PSCmdlet $Identity
            return
        }
    }
    $objects = @($records | ForEach-Object { ConvertTo-Recipient $data $_ })
    if ($null -ne $Filter)
    {
        $objects = @($objects | Where-Object (ConvertTo-FilterScript $Filter))
    }
    if ([string]$ResultSize -ne 'unlimited')
    {
        $objects = @($objects | Select-Object -First ([int]$ResultSize))
    }
    $objects
}

function Get-Details($cmdlet, $identity, [string[]]$types, [string[]]$names)
{
    $data = Read-Tenant
    if ($null -eq $identity)
    {
        $records = @($data.Recipients | Where-Object { $types -contains $_.RecipientType })
    }
    else
    {
        $records = @(Find-Record $data $identity $types)
        if ($records.Count -eq 0)
        {
            Write-NotFound $cmdlet $identity
            return
        }
    }
    foreach ($record in $records)
    {
        ConvertTo-Detail $data $record $names
    }
}

function Get-User
{
    [CmdletBinding()]
    param([Parameter(Position = 0, ValueFromPipeline = $true)] [object]$Identity)
    process { Get-Details $PSCmdlet $Identity @('UserMailbox', 'MailUser') $script:PersonProperties }
}

function Get-Contact
{
    [CmdletBinding()]
    param([Parameter(Position = 0, ValueFromPipeline = $true)] [object]$Identity)
    process { Get-Details $PSCmdlet $Identity @('MailContact') $script:PersonProperties }
}

function Get-Group
{
    [CmdletBinding()]
    param([Parameter(Position = 0, ValueFromPipeline = $true)] [object]$Identity)
    process { Get-Details $PSCmdlet $Identity @('MailUniversalDistributionGroup') $script:GroupProperties }
}

function Get-DynamicDistributionGroup
{
    [CmdletBinding()]
    param([Parameter(Position = 0, ValueFromPipeline = $true)] [object]$Identity)
    process { Get-Details $PSCmdlet $Identity @('DynamicDistributionGroup') $script:GroupProperties }
}

# a free alias made of the name's letters and digits
function Get-FreeAlias($data, [string]$name)
{
    $alias = ($name -replace '[^A-Za-z0-9._-]', '')
    if ($alias -eq '') { $alias = 'recipient' }
    $candidate = $alias
    $number = 1
    while (@($data.Recipients | Where-Object { $_.Alias -eq $candidate }).Count -gt 0)
    {
        $number++
        $candidate = $alias + $number
    }
    $candidate
}

# writes an error and gives false when the name or an address is used by another recipient
function Test-Free($cmdlet, $data, $record, [string]$name, [string[]]$addresses)
{
    foreach ($other in $data.Recipients)
    {
        if ($null -ne $record -and $other.Guid -eq $record.Guid)
        {
            continue
        }
        if ($name -and $other.Name -eq $name)
        {
            Write-InUse $cmdlet 'E0919368' "The name '$name' is already being used. Please try another name." $name
            return $false
        }
        foreach ($address in @($addresses | Where-Object { $_ } | ForEach-Object { $_ -replace '^smtp:', '' }))
        {
            if (@(Get-Addresses $other | Where-Object { $_ -eq $address }).Count -gt 0)
            {
                Write-InUse $cmdlet '94E5EE4C' "The proxy address `"SMTP:$address`" is already being used by the proxy addresses or LegacyExchangeDN of `"$($other.Name)`". Please choose another proxy address." $address
                return $false
            }
        }
    }
    $true
}

function Add-Record($cmdlet, $data, $record)
{
    if (-not (Test-Free $cmdlet $data $null $record.Name (Get-Addresses $record)))
    {
        return
    }
    $data.Recipients = @($data.Recipients) + @(, $record)
    Save-Tenant $data
    ConvertTo-Recipient $data $record
}

function New-MailContact
{
    [CmdletBinding(SupportsShouldProcess = $true)]
    param(
        [Parameter(Mandatory = $true)] [string]$Name,
        [Parameter(Mandatory = $true)] [string]$ExternalEmailAddress
    )
    $data = Read-Tenant
    $address = 'SMTP:' + ($ExternalEmailAddress -replace '^smtp:', '')
    $record = [ordered]@{
        Name = $Name
        RecipientType = 'MailContact'
        Guid = [guid]::NewGuid().ToString()
        Alias = Get-FreeAlias $data $Name
        DisplayName = $Name
        ExternalEmailAddress = $address
        EmailAddresses = @($address)
    }
    Add-Record $PSCmdlet $data $record
}

function New-DistributionGroup
{
    [CmdletBinding(SupportsShouldProcess = $true)]
    param(
        [Parameter(Mandatory = $true)] [string]$Name
    )
    $data = Read-Tenant
    $alias = Get-FreeAlias $data $Name
    $record = [ordered]@{
        Name = $Name
        RecipientType = 'MailUniversalDistributionGroup'
        Guid = [guid]::NewGuid().ToString()
        Alias = $alias
        DisplayName = $Name
        EmailAddresses = @('SMTP:' + $alias + '@' + $script:Tenant)
        Members = @()
    }
    Add-Record $PSCmdlet $data $record
}

# the name of the one recipient an identity names, or an error
function Resolve-Name($cmdlet, $data, $identity)
{
    $found = @(Find-Record $data $identity $null)
    if ($found.Count -ne 1)
    {
        Write-NotFound $cmdlet $identity
        return $null
    }
    $found[0].Name
}

function Set-Record
{
    param($cmdlet, [string]$command, $identity, $values)
    $types = $script:SetCmdlets[$command][0]
    $data = Read-Tenant
    $found = @(Find-Record $data $identity $types)
    if ($found.Count -ne 1)
    {
        Write-NotFound $cmdlet $identity
        return
    }
    $record = $found[0]
    foreach ($name in @($values.Keys))
    {
        if ($name -eq 'Identity' -or [System.Management.Automation.Cmdlet]::CommonParameters -contains $name -or [System.Management.Automation.Cmdlet]::OptionalCommonParameters -contains $name)
        {
            continue
        }
        $value = $values[$name]
        switch ($name)
        {
            'Manager'
            {
                if ($null -ne $value -and [string]$value -ne '')
                {
                    $value = Resolve-Name $cmdlet $data $value
                    if ($null -eq $value) { return }
                }
            }
            'ManagedBy'
            {
                $names = @()
                foreach ($item in @($value | Where-Object { $_ }))
                {
                    $itemName = Resolve-Name $cmdlet $data $item
                    if ($null -eq $itemName) { return }
                    $names += $itemName
                }
                $value = $names
            }
            'ExternalEmailAddress'
            {
                if ($value) { $value = 'SMTP:' + ([string]$value -replace '^smtp:', '') }
                if (-not (Test-Free $cmdlet $data $record $null @($value))) { return }
            }
            'EmailAddresses'
            {
                $value = @($value | Where-Object { $_ } | ForEach-Object { if ($_ -match '^smtp:') { [string]$_ } else { 'smtp:' + $_ } })
                if (-not (Test-Free $cmdlet $data $record $null $value)) { return }
            }
            'PrimarySmtpAddress'
            {
                if (-not (Test-Free $cmdlet $data $record $null @($value))) { return }
                $name = 'EmailAddresses'
                $primary = 'SMTP:' + ([string]$value -replace '^smtp:', '')
                $value = @($primary) + @($record.EmailAddresses | Where-Object { $_ -and $_ -ne $primary } | ForEach-Object { $_ -replace '^SMTP:', 'smtp:' })
            }
            'HiddenFromAddressListsEnabled'
            {
                $value = [bool]::Parse([string]$value)
            }
        }
        if ($script:MultiValued -contains $name)
        {
            $value = @($value | Where-Object { $null -ne $_ } | ForEach-Object { [string]$_ })
        }
        elseif ($null -ne $value -and $value -isnot [bool])
        {
            $value = [string]$value
        }
        if ($null -eq $value -or ($value -is [string] -and $value -eq ''))
        {
            $record.Remove($name)
        }
        else
        {
            $record[$name] = $value
        }
    }
    Save-Tenant $data
}

foreach ($command in $script:SetCmdlets.Keys)
{
    $parameters = @($script:SetCmdlets[$command][1] -split ',' | ForEach-Object { "[object]`$$_" }) -join ', '
    Invoke-Expression "function $command { [CmdletBinding(SupportsShouldProcess = `$true)] param([Parameter(Mandatory = `$true, Position = 0)] [object]`$Identity, $parameters) Set-Record `$PSCmdlet '$command' `$Identity `$PSBoundParameters }"
}

function Update-DistributionGroupMember
{
    [CmdletBinding(SupportsShouldProcess = $true)]
    param(
        [Parameter(Mandatory = $true, Position = 0)] [object]$Identity,
        [object[]]$Members
    )
    $data = Read-Tenant
    $found = @(Find-Record $data $Identity @('MailUniversalDistributionGroup'))
    if ($found.Count -ne 1)
    {
        Write-NotFound $PSCmdlet $Identity
        return
    }
    $names = @()
    foreach ($member in @($Members | Where-Object { $_ }))
    {
        $name = Resolve-Name $PSCmdlet $data $member
        if ($null -eq $name) { return }
        $names += $name
    }
    $found[0]['Members'] = $names
    Save-Tenant $data
}

function Remove-Record($cmdlet, $identity, [string[]]$types)
{
    $data = Read-Tenant
    $found = @(Find-Record $data $identity $types)
    if ($found.Count -ne 1)
    {
        Write-NotFound $cmdlet $identity
        return
    }
    $name = $found[0].Name
    $data.Recipients = @($data.Recipients | Where-Object { $_.Guid -ne $found[0].Guid })
    # links to the removed recipient go with it
    foreach ($record in $data.Recipients)
    {
        if ($record.Manager -eq $name) { $record.Remove('Manager') }
        foreach ($list in 'Members', 'ManagedBy')
        {
            if ($record.Contains($list)) { $record[$list] = @($record[$list] | Where-Object { $_ -ne $name }) }
        }
    }
    Save-Tenant $data
}

function Remove-MailContact
{
    [CmdletBinding(SupportsShouldProcess = $true)]
    param([Parameter(Mandatory = $true, Position = 0)] [object]$Identity)
    Remove-Record $PSCmdlet $Identity @('MailContact')
}

function Remove-DistributionGroup
{
    [CmdletBinding(SupportsShouldProcess = $true)]
    param([Parameter(Mandatory = $true, Position = 0)] [object]$Identity)
    Remove-Record $PSCmdlet $Identity @('MailUniversalDistributionGroup')
}

Export-ModuleMember -Function (@('Get-Recipient', 'Get-User', 'Get-Contact', 'Get-Group', 'Get-DynamicDistributionGroup',
    'New-MailContact', 'New-DistributionGroup', 'Update-DistributionGroupMember', 'Remove-MailContact',
    'Remove-DistributionGroup') + @($script:SetCmdlets.Keys))
